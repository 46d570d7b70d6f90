/*
 * Empty interface for network object creation; it declares no members.
 */
namespace Network.Interfaces
{
	public interface INetworkObjectCreator
	{
	}
}
