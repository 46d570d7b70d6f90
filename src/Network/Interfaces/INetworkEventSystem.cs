using System;

namespace Network.Interfaces
{
    public interface INetworkEventSystem
    {
        Action<int> OnPlayerDisconnected { get; set; }

        void Dispose();
    }
}
