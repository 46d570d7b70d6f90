/*
 * League types; NoLeagueYet is the sole value.
 */
namespace ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Enums
{
    public enum ELeagueType
    {
        NoLeagueYet
    }
}
