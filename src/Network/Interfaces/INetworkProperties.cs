namespace Network.Interfaces
{
    public interface INetworkProperties
    {
    }
}
