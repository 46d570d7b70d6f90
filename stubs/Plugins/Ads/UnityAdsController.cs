// Stand-in for the Unity Ads SDK wrapper. There is no ad network here: once initialized, a
// rewarded video is always ready, and showing one reports Finished at once, as if watched to the
// end. Before Initialize nothing is ready, and a show request reports Failed.
using System;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.PluginWrappers.Advertisings.Enums;
using Engine.PluginWrappers.Advertisings.Interfaces;
using UnityEngine;

namespace Engine.PluginWrappers.Advertisings.UnityAdsSDK
{
    public class UnityAdsController : IAds
    {
        private readonly string _gameId;

        public UnityAdsController(string gameId)
        {
            _gameId = gameId;
        }

        public bool IsReadyRewarded { get; private set; }

        public void Initialize(GameObject gameObject, IUnityAPI unityAPI, EAdsType adsType)
        {
            IsReadyRewarded = true;
        }

        public void ShowRewarded(Action<EShowResult> callback)
        {
            callback(IsReadyRewarded ? EShowResult.Finished : EShowResult.Failed);
        }

        public void Dispose()
        {
        }
    }
}
