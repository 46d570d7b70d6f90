using System;

namespace Network.Interfaces
{
    public interface INetworkMatchmaking<T>
    {
        /// <summary>Joins a room that passes the lobby filter, or creates one; the callback tells whether the client is in a room.</summary>
        void JoinOrCreateRoom(string mapKey, int maxPlayersCountInRoom, T gameMode, string sqlFilter, int playerDangerInternal, Action<bool> callback);
    }
}
