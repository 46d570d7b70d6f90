/*
 * Gives the current ping as an int; T appears in no member.
 */
namespace Network.Interfaces
{
    public interface INetworkPingProvider<T>
    {
        int GetPing();
    }
}
