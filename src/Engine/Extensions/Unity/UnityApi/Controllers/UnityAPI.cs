using System.Collections;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using UnityEngine;

namespace Engine.Extensions.Unity.UnityApi.Controllers
{
    /// <summary>Gives plain classes what only a scene object has: engine callbacks and coroutines.</summary>
    public class UnityAPI : MonoBehaviour, IUnityAPI
    {
        public IUnityEventMediator CreateEventMediator()
        {
            return new GameObject("UnityEventMediator").AddComponent<UnityEventMediator.Controllers.UnityEventMediator>();
        }

        public void StartCoroutineDelegate(IEnumerator enumerator)
        {
            StartCoroutine(enumerator);
        }
    }
}
