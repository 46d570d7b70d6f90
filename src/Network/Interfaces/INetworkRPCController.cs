namespace Network.Interfaces
{
    public interface INetworkRPCController
    {
        void RPC(string rpcOnPlayerDieName, ERPCTargets all, object[] objects);
    }
}
