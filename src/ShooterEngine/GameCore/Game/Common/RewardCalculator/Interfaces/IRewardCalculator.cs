using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces
{
    public interface IRewardCalculator
    {
        object CalculateReward();
        void Initialize(IPlayer localPlayer);
    }
}
