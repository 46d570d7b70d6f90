/*
 * Connects to the best server among given cloud regions, reports its state, and disconnects.
 */
namespace Network.Interfaces
{
    public interface INetworkConnector
    {
        string RoomName { get; }
        bool IsConnected { get; }
        void ConnectToBestServer(CloudRegionCode[] cloudRegionCodes);
        void Disconnect();
    }
}
