namespace Network.Interfaces
{
    /// <summary>Properties shared over the network, keyed by name (an enum key stands for its name).</summary>
    public interface INetworkProperties
    {
        bool LocalPlayerIsMaster { get; }
        void ClearProperties();
        void Dispose();
        object GetProperty(object key);
        void SetProperty(object key, object value);
    }
}
