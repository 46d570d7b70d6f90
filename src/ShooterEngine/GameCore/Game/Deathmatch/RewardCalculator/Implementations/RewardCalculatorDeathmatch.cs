/*
 * Deathmatch reward calculator: the kills-based base class, given the rank calculator and the
 * fixed values 50, 30 and 20.
 */
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Implementations;

namespace ShooterEngine.GameCore.Game.Deathmatch.RewardCalculator.Implementations
{
    public class RewardCalculatorDeathmatch : RewardCalculatorByKills
    {
        public RewardCalculatorDeathmatch(IRankCalculator rankCalculator) : base(rankCalculator, new[] { 50, 30, 20 })
        {
        }
    }
}
