/*
 * Contract for loading the maps table from an asset path and reading every map in it.
 */
namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces
{
    public interface IMapInfoDataProvider
    {
        System.Collections.Generic.IEnumerable<ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Data.MapInfo> GetAllMapsInfo();
        void LoadData(string assetPath);
    }
}
