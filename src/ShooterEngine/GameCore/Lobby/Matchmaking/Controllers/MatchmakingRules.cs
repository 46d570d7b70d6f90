using ShooterEngine.GameCore.Lobby.Matchmaking.Interafeces;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.Matchmaking.Controllers
{
    /// <summary>The room's custom lobby properties are C0 (the game mode number) and C1 (the player cap).</summary>
    public class MatchmakingRules : IMatchmakingRules
    {
        public string GetSqlFilter(EGameMode gameMode, int maxPlayersCountInRoom)
        {
            return $"C0 = {(int)gameMode} AND C1 = {maxPlayersCountInRoom}";
        }
    }
}
