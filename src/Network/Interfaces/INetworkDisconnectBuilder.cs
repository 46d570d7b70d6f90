/*
 * Sets up disconnect handling through a single Build call with no arguments.
 */
namespace Network.Interfaces
{
    public interface INetworkDisconnectBuilder
    {
        void Build();
    }
}
