namespace Network.Interfaces
{
    public interface INetworkConnector
    {
    }
}
