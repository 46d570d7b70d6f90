/*
 * Holds the win flag and the translated result and placement texts handed to the results view.
 */
namespace ShooterEngine.GameCore.Game.Common.BattleResults.Data
{
    public class BattleResultsData
    {
        public bool IsWinned { get; internal set; }
        public string ResultMessage { get; internal set; }
        public string TopRankString { get; internal set; }
    }
}
