/*
 * Contract for an ad wrapper: after Initialize, ShowRewarded plays a rewarded ad and reports its
 * outcome, and IsReadyRewarded says whether one can play.
 */
using System;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.PluginWrappers.Advertisings.Enums;
using UnityEngine;

namespace Engine.PluginWrappers.Advertisings.Interfaces
{
    public interface IAds
    {
        bool IsReadyRewarded { get; }
        void Dispose();
        void Initialize(GameObject gameObject, IUnityAPI unityAPI, EAdsType adsType);
        void ShowRewarded(Action<EShowResult> callback);
    }
}
