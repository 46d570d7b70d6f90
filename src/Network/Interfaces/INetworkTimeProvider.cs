namespace Network.Interfaces
{
    public interface INetworkTimeProvider
    {
        float NetworkTime { get; set; }

        void Dispose();
    }
}
