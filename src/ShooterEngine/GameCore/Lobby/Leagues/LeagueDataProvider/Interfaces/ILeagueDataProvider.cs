namespace ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Interfaces
{
    public interface ILeagueDataProvider
    {
    }
}
