/*
 * Chooses which clients receive an RPC sent through INetworkRPCController.
 */
namespace Network.Interfaces
{
	public enum ERPCTargets
	{
        All,
        Others
    }
}
