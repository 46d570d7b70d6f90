using System;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.PluginWrappers.Advertisings.Enums;
using UnityEngine;

namespace Engine.PluginWrappers.Advertisings.Interfaces
{
    public interface IAds
    {
        bool IsReadyRewarded { get; set; }

        void Dispose();
        void Initialize(GameObject gameObject, IUnityAPI unityAPI, EAdsType video);
        void ShowRewarded(Action<object> value);
    }
}
