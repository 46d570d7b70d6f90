/*
 * Empty interface for providing rooms; it declares no members at all.
 */
namespace Network.Interfaces
{
	public interface INetworkRoomsProvider
	{
	}
}
