namespace Engine.Extensions.Unity.UnityResourceProviders.Interfaces
{
    public interface IUnityResourceProvider
    {
    }
}
