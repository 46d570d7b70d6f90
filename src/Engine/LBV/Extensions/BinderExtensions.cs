using System;
using Engine.LBV.Interfaces;

namespace Engine.LBV.Extensions
{
    public static class BinderExtensions
    {
        /// <summary>Registers a listener that takes the event's value as an int.</summary>
        public static void AddListenerInt<T>(this IBinder<T> binder, T logicUnit, Action<int> listener) =>
            binder.AddListenerObject(logicUnit, value => listener((int)value));
    }
}
