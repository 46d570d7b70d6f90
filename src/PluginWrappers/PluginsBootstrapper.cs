using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.PluginWrappers.Advertisings.Enums;
using Engine.PluginWrappers.Advertisings.Interfaces;
using Engine.PluginWrappers.Advertisings.UnityAdsSDK;
using Engine.PluginWrappers.IAPs.Interfaces;
using Engine.PluginWrappers.IAPs.UnityIAP;
using Engine.PluginWrappers.Localization.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using Engine.PluginWrappers.ShowVideo.Controllers;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using PluginWrappers.Analytics.Interface;
using PluginWrappers.Analytics.YandexMetrica.Controller;
using PluginWrappers.IAPs.UnityIAP.Controller;
using PluginWrappers.PhotonTypes;
using ShooterEngine.GameCore.Shared;
using UnityEngine;
using Zenject;

namespace PluginWrappers
{
    public class PluginsBootstrapper
        : IApplicationPauseListener
        , IApplicationQuitListener
    {
        private const string YandexApiKey = "YOUR_APPMETRICA_API_KEY";
        private const string UnityAdsKeyIOS = "YOUR_UNITY_ADS_IOS_GAME_ID";
        private const string UnityAdsKeyAndroid = "YOUR_UNITY_ADS_ANDROID_GAME_ID";

        #region Members

        private readonly DiContainer _container;
        private IAnalytics _analytics;
        private IAds _ads;

        #endregion

        #region MonoBehaviors

        public PluginsBootstrapper(DiContainer container)
        {
            _container = container;
        }

        public void Bind()
        {
            GameObject gameObject = new GameObject("_Plugins");
            Object.DontDestroyOnLoad(gameObject);

            PhotonCustomTypesBuilder photonCustomTypesBuilder = new PhotonCustomTypesBuilder();
            photonCustomTypesBuilder.Initialization();

            _analytics = new YandexMetricaController(YandexApiKey);
            _analytics.Initialize();

            var skuProvider = _container.Resolve<ISKUDataProvider>();
            skuProvider.LoadData("Jsons/ShopPurchases");

            _container.Bind<IPurchaseController>().To<PurchaseController>().AsSingle();
            var iapController = new UnityIAPController(_container.Resolve<IPurchaseController>());
            iapController.Initialize(skuProvider.GetAllSKU());

            var sharedData = _container.Resolve<SharedData>();
            var translater = new I2TranslateController(
                () => sharedData.SystemLanguage,
                (TargetLanguage) =>
                {
                    sharedData.SystemLanguage = TargetLanguage;
                    sharedData.Save();
                });

            translater.Initialize();

            _ads = new UnityAdsController(GetPlatformApiKey(UnityAdsKeyAndroid, UnityAdsKeyIOS));
            _ads.Initialize(gameObject, _container.Resolve<IUnityAPI>(), EAdsType.Video);

            _container.Bind<IVideoTextureDataProvider>().To<VideoTextureDataProvider>().AsSingle();
            _container.Bind<IShowVideo>().To<ShowVideoController>().AsSingle();

            var showVideoBuilder = new ShowVideoBuilder();
            var showVideoController = _container.Resolve<IShowVideo>();
            showVideoBuilder.Build(showVideoController, gameObject);
            showVideoController.Initialize(sharedData);

            _container.Bind<IIAPController>().FromInstance(iapController);
            _container.Bind<IAnalytics>().FromInstance(_analytics);
            _container.Bind<ITranslator>().FromInstance(translater);
            _container.Bind<IAds>().FromInstance(_ads);
        }

        private string GetPlatformApiKey(string androidKey, string iosKey)
        {
#if UNITY_ANDROID
            return androidKey;
#elif UNITY_IOS
	        return iosKey;
#else
	        throw new System.Exception($"{GetType()}: Unknown device on platform, plese check code !!!");
#endif
        }
        
        public void OnApplicationPause(bool state)
        {
            if (_analytics == null)
                return;

            ((IApplicationPauseListener)_analytics).OnApplicationPause(state);
        }

        public void OnApplicationQuit()
        {
            if (_ads != null)
                _ads.Dispose();

            if (_analytics == null)
                return;
            
            _analytics.Dispose();
        }

        #endregion
    }
}
