namespace ShooterEngine.GameCore.Lobby.MainMenu.Interfaces
{
	public interface IMainMenu
	{
	}
}
