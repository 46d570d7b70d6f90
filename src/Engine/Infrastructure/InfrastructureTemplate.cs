using System;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;

namespace Engine.Infrastructure
{
    /// <summary>
    /// Base of every scene's composition root: holds the scene's event mediator, which forwards the
    /// engine's update, pause and quit callbacks to registered listeners, and clears it on Dispose.
    /// </summary>
    public abstract class InfrastructureTemplate : IDisposable
    {
        protected InfrastructureTemplate(IUnityAPI unityApi)
        {
            UnityEventMediator = unityApi.CreateEventMediator();
        }

        protected IUnityEventMediator UnityEventMediator { get; }

        public bool IsDisposed { get; private set; }

        public abstract void Initialization();

        public virtual void Dispose()
        {
            IsDisposed = true;
            UnityEventMediator.Dispose();
        }
    }
}
