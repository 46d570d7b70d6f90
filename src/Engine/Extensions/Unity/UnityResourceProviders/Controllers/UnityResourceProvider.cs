using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using UnityEngine;

namespace Engine.Extensions.Unity.UnityResourceProviders.Controllers
{
    /// <summary>Loads text assets, such as the game's JSON settings, from Resources.</summary>
    public class UnityResourceProvider : IUnityResourceProvider
    {
        public TextAsset LoadAsset<T>(string path)
        {
            return Resources.Load(path, typeof(TextAsset)) as TextAsset;
        }
    }
}
