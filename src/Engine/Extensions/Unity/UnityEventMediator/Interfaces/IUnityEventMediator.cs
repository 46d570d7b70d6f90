using System;

namespace Engine.Extensions.Unity.UnityEventMediator.Interfaces
{
    public interface IUnityEventMediator
    {
        event Action<float> OnUpdate;

        void Dispose();
        void Register(object listener);
        void UnRegister(object listener);
    }
}
