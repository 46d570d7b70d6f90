/*
 * The survival reward calculator: the base calculation, given the rank calculator and the fixed
 * values 100, 60 and 40.
 */
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Implementations;

namespace ShooterEngine.GameCore.Game.Survival.RewardCalculator.Implementations
{
    public class RewardCalculatorSurvival : RewardCalculatorByKills
    {
        public RewardCalculatorSurvival(IRankCalculator rankCalculator) : base(rankCalculator, new[] { 100, 60, 40 })
        {
        }
    }
}
