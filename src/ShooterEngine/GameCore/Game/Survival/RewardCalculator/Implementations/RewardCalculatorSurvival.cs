using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.RewardCalculator.Implementations
{
    /// <summary>Pays soft currency for each kill, plus a bonus for surviving into the top three.</summary>
    public class RewardCalculatorSurvival : IRewardCalculator
    {
        public const int RewardPerKill = 10;
        private static readonly int[] PlaceBonuses = { 100, 60, 40 };

        private readonly IRankCalculator _rankCalculator;
        private IPlayer _localPlayer;

        public RewardCalculatorSurvival(IRankCalculator rankCalculator)
        {
            _rankCalculator = rankCalculator;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
        }

        public int CalculateReward()
        {
            var rank = _rankCalculator.CalculateRank();
            var placeBonus = rank <= PlaceBonuses.Length ? PlaceBonuses[rank - 1] : 0;
            return _localPlayer.StatisticContainer.Kills * RewardPerKill + placeBonus;
        }
    }
}
