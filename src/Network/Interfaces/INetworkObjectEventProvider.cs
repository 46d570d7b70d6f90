namespace Network.Interfaces
{
    public interface INetworkObjectEventProvider
    {
    }
}
