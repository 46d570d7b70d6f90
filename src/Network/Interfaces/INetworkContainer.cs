namespace Network.Interfaces
{
    public interface INetworkContainer
    {
        int NetworkdId { get; set; }
        object NetworkModelSync { get; set; }
        object NetworkPlayerProperties { get; set; }
        INetworkRPCController NetworkRpcController { get; set; }
    }
}
