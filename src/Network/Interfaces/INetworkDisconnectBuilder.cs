namespace Network.Interfaces
{
	public interface INetworkDisconnectBuilder
	{
	}
}
