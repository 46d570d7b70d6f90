using Engine.Extensions.Unity.Interfaces;

namespace Engine.Extensions.Unity.UnityEventMediator.Interfaces
{
    public interface IUnityEventMediator
    {
        int OnUpdate { get; set; }

        void Dispose();
        void Register(IUpdatable autoConnector);
        void UnRegister(IUpdatable updatable);
    }
}
