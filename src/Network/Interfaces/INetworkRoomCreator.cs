namespace Network.Interfaces
{
	public interface INetworkRoomCreator<T>
	{
	}
}
