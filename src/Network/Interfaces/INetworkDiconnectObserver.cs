namespace Network.Interfaces
{
    public interface INetworkDiconnectObserver
    {
    }
}
