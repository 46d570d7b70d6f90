/*
 * Base for providers of one JSON table: LoadData reads the table from Resources into Data, and
 * GetRandomKey then samples its keys.
 */
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;

namespace Engine.Extensions.Unity.UnityResourceProviders.Controllers
{
    /// <summary>Loads one JSON table of named entries.</summary>
    public abstract class JsonTableProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        protected JsonTableProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public JsonData Data { get; private set; }

        public void LoadData(string assetPath)
        {
            Data = _resourceProvider.LoadJson<JsonData>(assetPath);
        }

        public string GetRandomKey()
        {
            var keys = Data.Keys.ToArray();
            // Random.Range with int bounds excludes the upper bound, so with 3 keys the index is
            // 0, 1 or 2. An empty table throws.
            return keys[UnityEngine.Random.Range(0, keys.Length)];
        }
    }
}
