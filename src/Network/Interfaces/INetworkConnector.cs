namespace Network.Interfaces
{
    public interface INetworkConnector
    {
        object RoomName { get; set; }

        void Disconnect();
    }
}
