using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers
{
    public class MapInfoDataProvider : IMapInfoDataProvider
    {
        public System.Collections.Generic.IEnumerable<ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Data.MapInfo> GetAllMapsInfo()
        {
            throw new System.NotImplementedException();
        }

        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
