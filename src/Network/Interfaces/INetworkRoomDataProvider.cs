/*
 * Reads the game mode of the current room as type T.
 */
namespace Network.Interfaces
{
    public interface INetworkRoomDataProvider<T>
    {
        T GetGameMode();
    }
}
