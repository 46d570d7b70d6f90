/*
 * Marker interface for the network bootstrap; it declares no members.
 */
namespace Network.Interfaces
{
    public interface INetworkBootstrapper
    {
    }
}
