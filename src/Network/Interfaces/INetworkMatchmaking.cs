using System;

namespace Network.Interfaces
{
    public interface INetworkMatchmaking<T>
    {
        void JoinOrCreateRoom(object podratPobedIga, int maxPlayersCountInRoom, object gameMode, object value1, int playerDangerInternal, Action<object> value2);
    }
}
