/*
 * Engine component that passes its Update, OnApplicationPause and OnApplicationQuit callbacks to
 * the listeners registered for each role. Registration skips duplicates. Each dispatch loops over
 * a copy of the list, so a listener may register or unregister others during a call. Update first
 * raises OnUpdate, then calls CustomUpdate on each updatable with the same Time.deltaTime. Dispose
 * empties every list and drops the OnUpdate subscribers.
 */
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
        // A listener is kept once for each role it is registered in, so removing one role keeps the others.
        private readonly List<IUpdatable> _updatables = new List<IUpdatable>();
        private readonly List<IApplicationPauseListener> _pauseListeners = new List<IApplicationPauseListener>();
        private readonly List<IApplicationQuitListener> _quitListeners = new List<IApplicationQuitListener>();

        public event Action<float> OnUpdate;

        public void Register(IUpdatable updatable) => Add(_updatables, updatable);
        public void Register(IApplicationPauseListener pauseListener) => Add(_pauseListeners, pauseListener);
        public void Register(IApplicationQuitListener quitListener) => Add(_quitListeners, quitListener);
        public void UnRegister(IUpdatable updatable) => _updatables.Remove(updatable);
        public void UnRegister(IApplicationPauseListener pauseListener) => _pauseListeners.Remove(pauseListener);
        public void UnRegister(IApplicationQuitListener quitListener) => _quitListeners.Remove(quitListener);

        public void Dispose()
        {
            _updatables.Clear();
            _pauseListeners.Clear();
            _quitListeners.Clear();
            OnUpdate = null;
        }

        /// <summary>
        /// A listener already in the list is not added again, so it is called once per frame
        /// however often it registers.
        /// </summary>
        private static void Add<T>(List<T> listeners, T listener)
        {
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        private void Update()
        {
            float deltaTime = Time.deltaTime;
            OnUpdate?.Invoke(deltaTime);
            // ToArray copies the list first, so removing a listener mid-loop does not break the
            // foreach. A listener removed during this frame still runs this time.
            foreach (var updatable in _updatables.ToArray())
                updatable.CustomUpdate(deltaTime);
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            foreach (var listener in _pauseListeners.ToArray())
                listener.OnApplicationPause(pauseStatus);
        }

        private void OnApplicationQuit()
        {
            foreach (var listener in _quitListeners.ToArray())
                listener.OnApplicationQuit();
        }
    }
}
