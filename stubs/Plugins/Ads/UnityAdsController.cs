// Stand-in for the Unity Ads SDK wrapper. There is no ad network here, so no rewarded video is
// ever ready, and a show request reports Failed at once.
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

        public bool IsReadyRewarded => false;

        public void Initialize(GameObject gameObject, IUnityAPI unityAPI, EAdsType adsType)
        {
        }

        public void ShowRewarded(Action<EShowResult> callback)
        {
            callback(EShowResult.Failed);
        }

        public void Dispose()
        {
        }
    }
}
