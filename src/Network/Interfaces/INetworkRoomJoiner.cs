/*
 * Empty generic interface for joining rooms; it declares no members.
 */
namespace Network.Interfaces
{
	public interface INetworkRoomJoiner<T>
	{
	}
}
