/*
 * Keeps the listeners for each logic unit in the order they were added, and calls them all with
 * the event's value as an object when that unit is invoked. The typed add methods wrap a listener
 * in a cast. Bind joins a logic and a view with one shared binder, initializing the logic first
 * and the view second.
 */
using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace Engine.LBV.Controllers
{
    /// <summary>Holds the listeners of one logic-view pair, keyed by logic unit.</summary>
    public class Binder<T> : IBinder<T>
    {
        private readonly Dictionary<T, List<Action<object>>> _listeners = new Dictionary<T, List<Action<object>>>();

        public void AddListenerObject(T logicUnit, Action<object> listener)
        {
            if (!_listeners.TryGetValue(logicUnit, out var list))
            {
                _listeners[logicUnit] = list = new List<Action<object>>();
            }

            list.Add(listener);
        }

        public void AddListenerVector2(T logicUnit, Action<Vector2> listener) => AddListenerObject(logicUnit, value => listener((Vector2)value));

        public void AddListenerVector3(T logicUnit, Action<Vector3> listener) => AddListenerObject(logicUnit, value => listener((Vector3)value));

        public void InvokeEvent(T logicUnit, object value = null)
        {
            // A unit with no listeners is ignored.
            if (_listeners.TryGetValue(logicUnit, out var list))
            {
                // Copying to an array lets a listener add listeners during the call without
                // breaking the loop. Listeners added this way run from the next invoke.
                foreach (var listener in list.ToArray())
                {
                    listener(value);
                }
            }
        }

        public void Dispose() => _listeners.Clear();
    }

    public static class LogicBinderExtensions
    {
        /// <summary>Joins a logic object to its view through a new binder and returns the binder.</summary>
        public static IBinder<T> Bind<T>(this ILogic<T> logic, IView<T> view)
        {
            var binder = new Binder<T>();
            logic.BinderInitialize(binder);
            view.BinderInitialize(binder);
            return binder;
        }
    }
}
