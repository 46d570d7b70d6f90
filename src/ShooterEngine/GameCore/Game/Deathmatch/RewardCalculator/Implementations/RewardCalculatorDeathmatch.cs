using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.RewardCalculator.Implementations
{
	public class RewardCalculatorDeathmatch : IRewardCalculator
	{
	}
}
