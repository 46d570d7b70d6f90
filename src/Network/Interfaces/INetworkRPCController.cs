/*
 * Calls a named remote method on the chosen targets with the given arguments.
 */
namespace Network.Interfaces
{
    public interface INetworkRPCController
    {
        void RPC(string methodName, ERPCTargets targets, params object[] parameters);
    }
}
