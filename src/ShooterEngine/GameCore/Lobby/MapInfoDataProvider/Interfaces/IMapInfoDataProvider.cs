namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces
{
    public interface IMapInfoDataProvider
    {
        object GetAllMapsInfo();
        void LoadData(string v);
    }
}
