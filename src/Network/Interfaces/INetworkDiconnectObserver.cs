/*
 * Watches for disconnects and calls the set callback; ping-based disconnecting can be toggled.
 */
using System;

namespace Network.Interfaces
{
    public interface INetworkDiconnectObserver
    {
        void Dispose();
        void SetDisconnectByPingEnable(bool enable);
        void SetDisconnectCallback(Action disconnect);
    }
}
