namespace Network.Interfaces
{
    public interface INetworkProperties
    {
        bool LocalPlayerIsMaster { get; set; }

        void Dispose();
        string GetProperty(string startAirplanePointPropertyName);
        void SetProperty(string startAirplanePointPropertyName, object id);
    }
}
