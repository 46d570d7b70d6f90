/*
 * Loads barrel settings from a JSON text asset and serves them by barrel type. LoadData must run
 * before GetBarrelData, which throws if nothing has been loaded or the type is absent. The JSON is
 * an object of named entries; names are dropped and each entry is keyed by its own Type field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Data;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;
using UnityEngine;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations
{
    public class BarrelsInfoDataProvider : IBarrelsInfoDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        private IDictionary<EBarrelType, BarrelsData> _barrelsData;

        public BarrelsInfoDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public void LoadData(string assetPath)
        {
            // Calling LoadData again replaces all previously loaded entries.
            TextAsset textAsset = _resourceProvider.LoadAsset<TextAsset>(assetPath);

            if (textAsset == null)
                throw new Exception(string.Format("Error. Json: {0} - not found in resources.", assetPath));

            // The outer JSON keys are discarded; two entries with the same Type make ToDictionary
            // throw an ArgumentException.
            _barrelsData = JsonMapper.ToObject<Dictionary<string, BarrelsData>>(textAsset.text)
                .ToDictionary(kvp => kvp.Value.Type, kvp => kvp.Value);
        }

        public BarrelsData GetBarrelData(EBarrelType barrelType)
        {
            if (_barrelsData == null)
                throw new Exception("Error. Data not loaded.");

            // A type missing from the JSON fails here rather than returning null to the caller.
            if (!_barrelsData.ContainsKey(barrelType))
                throw new Exception(string.Format("Error. Not found data for barrelType: {0}", barrelType));

            return _barrelsData[barrelType];
        }
    }
}
