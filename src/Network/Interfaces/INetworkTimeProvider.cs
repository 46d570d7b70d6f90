/*
 * Exposes the shared network time as a double and can be disposed.
 */
namespace Network.Interfaces
{
    public interface INetworkTimeProvider
    {
        double NetworkTime { get; }
        void Dispose();
    }
}
