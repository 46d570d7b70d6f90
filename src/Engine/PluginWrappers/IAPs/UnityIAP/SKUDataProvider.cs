using System;
using System.Collections.Generic;
using Engine.PluginWrappers.IAPs.Interfaces;
using LitJson;
using UnityEngine;

namespace Engine.PluginWrappers.IAPs.UnityIAP
{
    /// <summary>The store product ids (SKUs) the game sells, read from a JSON list.</summary>
    public class SKUDataProvider : ISKUDataProvider
    {
        private List<string> _skus = new List<string>();

        public IEnumerable<string> GetAllSKU()
        {
            return _skus;
        }

        public void LoadData(string assetPath)
        {
            var textAsset = Resources.Load<TextAsset>(assetPath);

            if (textAsset == null)
                throw new Exception($"Error. Json: {assetPath} - not found in resources.");

            _skus = JsonMapper.ToObject<List<string>>(textAsset.text);
        }
    }
}
