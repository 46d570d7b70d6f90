using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;

namespace Engine.Extensions.Unity.UnityResourceProviders.Controllers
{
    /// <summary>Loads one JSON table whose entries nothing in the game reads yet.</summary>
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
    }
}
