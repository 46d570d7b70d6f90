/*
 * Creates and joins a named room for a map, mode and size, reporting the result.
 */
using System;

namespace Network.Interfaces
{
    public interface INetworkRoomCreator<T>
    {
        void CreateJoinRoom(string roomName, string mapKey, int maxPlayersCountInRoom, T gameMode, int playerDangerInternal, Action<bool> callback);
    }
}
