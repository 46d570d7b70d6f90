namespace Network.Interfaces
{
    public interface INetworkContainer
    {
    }
}
