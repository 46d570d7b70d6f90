namespace Network.Interfaces
{
    public interface INetworkTimeProvider
    {
    }
}
