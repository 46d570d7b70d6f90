using System;
using System.Collections.Generic;
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using UnityEngine;

namespace Engine.Extensions.Unity.UnityEventMediator.Controllers
{
    /// <summary>Hands the engine's update, pause and quit calls to the registered listeners.</summary>
    public class UnityEventMediator : MonoBehaviour, IUnityEventMediator
    {
        private readonly List<object> _listeners = new List<object>();

        public event Action<float> OnUpdate;

        public void Register(object listener)
        {
            if (!_listeners.Contains(listener))
                _listeners.Add(listener);
        }

        public void UnRegister(object listener)
        {
            _listeners.Remove(listener);
        }

        public void Dispose()
        {
            _listeners.Clear();
            OnUpdate = null;
        }

        private void Update()
        {
            float deltaTime = Time.deltaTime;
            OnUpdate?.Invoke(deltaTime);
            foreach (var updatable in _listeners.ToArray())
                (updatable as IUpdatable)?.CustomUpdate(deltaTime);
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            foreach (var listener in _listeners.ToArray())
                (listener as IApplicationPauseListener)?.OnApplicationPause(pauseStatus);
        }

        private void OnApplicationQuit()
        {
            foreach (var listener in _listeners.ToArray())
                (listener as IApplicationQuitListener)?.OnApplicationQuit();
        }
    }
}
