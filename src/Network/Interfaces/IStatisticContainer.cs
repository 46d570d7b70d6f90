namespace Network.Interfaces
{
    /// <summary>A player's match statistics, kept in the player's network properties.</summary>
    public interface IStatisticContainer
    {
        int Kills { get; }

        void AddKill();
        void Dispose();
        void SetInternalDanger(int playerDangerInternal);
        void SetNetworkPlayerProperties(INetworkProperties networkPlayerProperties);
        void SetPublicDanger(int playerDangerPublic);
    }
}
