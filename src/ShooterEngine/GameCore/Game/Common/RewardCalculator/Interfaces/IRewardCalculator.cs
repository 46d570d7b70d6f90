namespace ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces
{
    public interface IRewardCalculator
    {
    }
}
