namespace Engine.Extensions.Unity.UnityEventMediator.Interfaces
{
    public interface IUnityEventMediator
    {
    }
}
