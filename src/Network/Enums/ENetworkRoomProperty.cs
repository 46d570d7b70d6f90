/*
 * Keys for room-wide network properties: round and landing-area start times, and C4.
 */
namespace Network.Enums
{
    public enum ENetworkRoomProperty
    {
        roomRoundStartTime,
        roomLandingAreaStartTime,
        C4
    }
}
