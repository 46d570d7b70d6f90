
/*
 * Contract for loading a text asset from a resource path.
 */
namespace Engine.Extensions.Unity.UnityResourceProviders.Interfaces
{
    public interface IUnityResourceProvider
    {
        UnityEngine.TextAsset LoadAsset<T>(string leaguesJsonPath);
    }
}
