using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers
{
	public class MapInfoDataProvider : IMapInfoDataProvider
	{
	}
}
