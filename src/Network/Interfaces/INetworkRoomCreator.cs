using System;

namespace Network.Interfaces
{
    public interface INetworkRoomCreator<T>
    {
        void CreateJoinRoom(string v, object podratPobedIga, int maxPlayersCountInRoom, object gameMode, int playerDangerInternal, Action<object> value);
    }
}
