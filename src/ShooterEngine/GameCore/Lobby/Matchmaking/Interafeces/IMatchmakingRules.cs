using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.Matchmaking.Interafeces
{
    public interface IMatchmakingRules
    {
        /// <summary>The lobby filter that matches open rooms of the mode with the same player cap.</summary>
        string GetSqlFilter(EGameMode gameMode, int maxPlayersCountInRoom);
    }
}
