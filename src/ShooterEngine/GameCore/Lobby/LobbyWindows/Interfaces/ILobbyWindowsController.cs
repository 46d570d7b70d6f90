namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Interfaces
{
	public interface ILobbyWindowsController
	{
	}
}
