namespace Network.Interfaces
{
    public interface IStatisticContainer
    {
        int Kills { get; set; }

        void Dispose();
        void SetInternalDanger(int playerDangerInternal);
        void SetNetworkPlayerProperties(object networkPlayerProperties);
        void SetPublicDanger(int playerDangerPublic);
    }
}
