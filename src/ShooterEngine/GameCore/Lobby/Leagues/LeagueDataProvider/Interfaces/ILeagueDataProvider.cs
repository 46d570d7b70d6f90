/*
 * Contract for loading league data from a JSON path.
 */
namespace ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Interfaces
{
    public interface ILeagueDataProvider
    {
        void LoadData(string leaguesJsonPath);
    }
}
