using System;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using UnityEngine;

namespace Engine.Extensions.Unity.UnityResourceProviders.Extensions
{
    public static class UnityResourceProviderExtensions
    {
        /// <summary>Reads a JSON table from Resources. A missing table is an error: the game cannot run without its data.</summary>
        public static T LoadJson<T>(this IUnityResourceProvider resourceProvider, string assetPath)
        {
            TextAsset textAsset = resourceProvider.LoadAsset<TextAsset>(assetPath);

            if (textAsset == null)
                throw new Exception($"Error. Json: {assetPath} - not found in resources.");

            return JsonMapper.ToObject<T>(textAsset.text);
        }
    }
}
