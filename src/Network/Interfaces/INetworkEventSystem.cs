namespace Network.Interfaces
{
    public interface INetworkEventSystem
    {
    }
}
