namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces
{
	public interface IMapInfoDataProvider
	{
	}
}
