using System;

namespace Network.Interfaces
{
    public interface INetworkEventSystem
    {
        event Action<int> OnPlayerDisconnected;
        /// <summary>A game event that reached this client: its code (ENetworkEvents) and content.</summary>
        event Action<byte, object> OnEvent;
        /// <summary>Sends a game event to every client in the room, this one included.</summary>
        void RaiseEvent(byte eventCode, object content);
        void Dispose();
    }
}
