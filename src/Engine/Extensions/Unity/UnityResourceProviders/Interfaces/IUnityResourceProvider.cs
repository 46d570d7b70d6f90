namespace Engine.Extensions.Unity.UnityResourceProviders.Interfaces
{
    public interface IUnityResourceProvider
    {
        object LoadAsset<T>(string leaguesJsonPath);
    }
}
