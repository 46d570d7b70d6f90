/*
 * Reward calculation contract: Initialize takes the local player, and CalculateReward returns an
 * integer reward.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces
{
    public interface IRewardCalculator
    {
        int CalculateReward();
        void Initialize(IPlayer localPlayer);
    }
}
