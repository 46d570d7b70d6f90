using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.RewardCalculator.Implementations
{
    public class RewardCalculatorDeathmatch : IRewardCalculator
    {
        public int CalculateReward()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(IPlayer localPlayer)
        {
            throw new System.NotImplementedException();
        }
    }
}
