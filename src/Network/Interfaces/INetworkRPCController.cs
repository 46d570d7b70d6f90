namespace Network.Interfaces
{
    public interface INetworkRPCController
    {
    }
}
