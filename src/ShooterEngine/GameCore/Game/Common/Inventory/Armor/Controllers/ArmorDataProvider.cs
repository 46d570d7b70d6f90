using System;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers
{
    /// <summary>Loads the armor table. Nothing in the game reads an entry yet.</summary>
    public class ArmorDataProvider : IArmorDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        public ArmorDataProvider(IUnityResourceProvider resourceProvider)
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
