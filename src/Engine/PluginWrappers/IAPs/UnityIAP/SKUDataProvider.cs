/*
 * Loads the list of product ids from a JSON array in Resources and hands that list out as it is.
 */
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.PluginWrappers.IAPs.Interfaces;

namespace Engine.PluginWrappers.IAPs.UnityIAP
{
    /// <summary>The store product ids (SKUs) the game sells, read from a JSON list.</summary>
    public class SKUDataProvider : ISKUDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        /// <summary>
        /// Starts empty, so GetAllSKU returns no ids until LoadData runs. A later load replaces the
        /// list rather than adding to it.
        /// </summary>
        private List<string> _skus = new List<string>();

        public SKUDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public IEnumerable<string> GetAllSKU()
        {
            return _skus;
        }

        public void LoadData(string assetPath)
        {
            _skus = _resourceProvider.LoadJson<List<string>>(assetPath);
        }
    }
}
