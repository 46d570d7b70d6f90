/*
 * Checks that PluginsBootstrapper binds the plugin wrappers into a container that already holds
 * UnityAPI, the resource provider, SKU data and SharedData. It also checks that the resolved
 * services start in the expected state and that the pause and quit calls finish without throwing.
 */
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.PluginWrappers.Advertisings.Interfaces;
using Engine.PluginWrappers.IAPs.Interfaces;
using Engine.PluginWrappers.IAPs.UnityIAP;
using Engine.PluginWrappers.Localization.Interfaces;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using PluginWrappers;
using ShooterEngine.GameCore.Shared;
using UnityEngine;
using Xunit;
using Zenject;

namespace Game.Tests
{
    public class PluginsTests
    {
        [Fact]
        public void PluginsBindWithTheAdReadyAndSurvivePauseAndQuit()
        {
            // PlayerPrefs is cleared so that stored plugin state from earlier tests cannot change
            // the outcome.
            PlayerPrefs.DeleteAll();
            var container = new DiContainer();
            container.Bind<IUnityAPI>().FromInstance(new GameObject("UnityAPI").AddComponent<UnityAPI>());
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<ISKUDataProvider>().To<SKUDataProvider>().AsSingle();
            container.Bind<SharedData>().AsSingle();

            var plugins = new PluginsBootstrapper(container);
            plugins.Bind();

            Assert.NotEmpty(container.Resolve<ISKUDataProvider>().GetAllSKU());
            // Straight after binding, a rewarded ad is ready and video is not. The translator
            // returns an untranslated key unchanged.
            Assert.True(container.Resolve<IAds>().IsReadyRewarded);
            Assert.False(container.Resolve<IShowVideo>().IsReady);
            Assert.Equal("TOP", container.Resolve<ITranslator>().Get("TOP"));
            Assert.NotNull(container.Resolve<IIAPController>());

            // No assertions follow, so the test passes as long as the pause and quit calls do not
            // throw.
            plugins.OnApplicationPause(true);
            plugins.OnApplicationQuit();
        }
    }
}
