namespace Network.Interfaces
{
    public interface INetworkDiconnectObserver
    {
        void Dispose();
        void SetDisconnectByPingEnable(bool v);
        void SetDisconnectCallback(object disconnect);
    }
}
