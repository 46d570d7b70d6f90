/*
 * Contract giving plain classes an event mediator and a way to start coroutines.
 */
using System.Collections;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;

namespace Engine.Extensions.Unity.UnityApi.Interfaces
{
    public interface IUnityAPI
    {
        IUnityEventMediator CreateEventMediator();
        void StartCoroutineDelegate(IEnumerator enumerator);
    }
}
