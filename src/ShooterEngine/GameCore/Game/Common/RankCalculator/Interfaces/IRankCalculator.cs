/*
 * Returns a rank as an integer, with no parameters.
 */
namespace ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces
{
    public interface IRankCalculator
    {
        int CalculateRank();
    }
}
