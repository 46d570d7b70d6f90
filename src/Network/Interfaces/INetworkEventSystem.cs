using System;

namespace Network.Interfaces
{
    public interface INetworkEventSystem
    {
        event Action<int> OnPlayerDisconnected;
        void Dispose();
    }
}
