/*
 * Contract for forwarding engine callbacks. Listeners register per role (update, pause or quit),
 * OnUpdate offers a delegate form of the per-frame call, and Dispose drops them all.
 */
using System;
using Engine.Extensions.Unity.Interfaces;

namespace Engine.Extensions.Unity.UnityEventMediator.Interfaces
{
    public interface IUnityEventMediator
    {
        event Action<float> OnUpdate;

        void Dispose();
        void Register(IUpdatable updatable);
        void Register(IApplicationPauseListener pauseListener);
        void Register(IApplicationQuitListener quitListener);
        void UnRegister(IUpdatable updatable);
        void UnRegister(IApplicationPauseListener pauseListener);
        void UnRegister(IApplicationQuitListener quitListener);
    }
}
