namespace ShooterEngine.GameCore.Lobby.Leagues.RankWindow.Interfaces
{
	public interface IRankWindowController
	{
	}
}
