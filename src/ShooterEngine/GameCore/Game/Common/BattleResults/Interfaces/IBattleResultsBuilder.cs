/*
 * Two calls: one to build the battle results, one to dispose them.
 */
namespace ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces
{
    public interface IBattleResultsBuilder
    {
        void Build();
        void Dispose();
    }
}
