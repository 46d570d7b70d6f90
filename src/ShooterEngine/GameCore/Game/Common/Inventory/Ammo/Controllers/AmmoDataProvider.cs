using System;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Controllers
{
    /// <summary>Loads the ammo table. Nothing in the game reads an entry yet.</summary>
    public class AmmoDataProvider : IAmmoDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        public AmmoDataProvider(IUnityResourceProvider resourceProvider)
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
