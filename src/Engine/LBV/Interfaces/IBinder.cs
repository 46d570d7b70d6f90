using System;
using UnityEngine;

namespace Engine.LBV.Interfaces
{
    /// <summary>
    /// The channel between one logic object and its view: each side registers listeners for the
    /// logic units it handles, and InvokeEvent calls the listeners registered for a unit.
    /// </summary>
    public interface IBinder<T> : IDisposable
    {
        void AddListenerObject(T logicUnit, Action<object> listener);

        void AddListenerVector2(T logicUnit, Action<Vector2> listener);

        void AddListenerVector3(T logicUnit, Action<Vector3> listener);

        void InvokeEvent(T logicUnit, object value = null);
    }
}
