using System;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Implementations
{
    /// <summary>Loads the bots dispersion table: how far bot shots stray. Nothing in the game reads an entry yet.</summary>
    public class BotsDispersionDataProvider : IBotsDispersionDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        public BotsDispersionDataProvider(IUnityResourceProvider resourceProvider)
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
