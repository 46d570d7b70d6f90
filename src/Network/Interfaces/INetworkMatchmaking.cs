namespace Network.Interfaces
{
	public interface INetworkMatchmaking<T>
	{
	}
}
