namespace Network.Interfaces
{
    public interface INetworkRoomDataProvider<T>
    {
        object GetGameMode();
    }
}
