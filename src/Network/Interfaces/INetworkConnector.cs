namespace Network.Interfaces
{
    public interface INetworkConnector
    {
        string RoomName { get; }
        void Disconnect();
    }
}
