using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers
{
    public class MapInfoDataProvider : IMapInfoDataProvider
    {
        public object GetAllMapsInfo()
        {
            throw new System.NotImplementedException();
        }

        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
