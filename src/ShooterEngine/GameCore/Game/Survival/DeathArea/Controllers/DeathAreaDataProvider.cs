using System;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers
{
    /// <summary>Loads the death area table: how the survival death area shrinks. Nothing in the game reads an entry yet.</summary>
    public class DeathAreaDataProvider : IDeathAreaDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        public DeathAreaDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public JsonData Data { get; private set; }

        public void LoadData(string assetPath)
        {
            TextAsset textAsset = _resourceProvider.LoadAsset<TextAsset>(assetPath);

            if (textAsset == null)
                throw new Exception($"Error. Json: {assetPath} - not found in resources.");

            Data = JsonMapper.ToObject(textAsset.text);
        }
    }
}
