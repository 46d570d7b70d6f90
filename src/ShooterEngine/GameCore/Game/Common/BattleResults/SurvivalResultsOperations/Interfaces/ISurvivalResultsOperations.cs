/*
 * A marker interface for survival results operations; it declares no members.
 */
namespace ShooterEngine.GameCore.Game.Common.BattleResults.SurvivalResultsOperations.Interfaces
{
    public interface ISurvivalResultsOperations
    {
    }
}
