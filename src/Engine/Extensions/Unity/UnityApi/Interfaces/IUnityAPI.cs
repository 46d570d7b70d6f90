namespace Engine.Extensions.Unity.UnityApi.Interfaces
{
    public interface IUnityAPI
    {
    }
}
