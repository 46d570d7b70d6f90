/*
 * The reward for the local player is the kill count times RewardPerKill, plus a bonus taken from
 * the placeBonuses array by rank, where rank 1 reads the first entry. Initialize must supply the
 * local player before CalculateReward runs.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.RewardCalculator.Implementations
{
    /// <summary>Pays soft currency for each of the local player's kills, plus the game mode's bonus for a place in the top three.</summary>
    public abstract class RewardCalculatorByKills : IRewardCalculator
    {
        public const int RewardPerKill = 10;

        private readonly IRankCalculator _rankCalculator;
        private readonly int[] _placeBonuses;
        private IPlayer _localPlayer;

        protected RewardCalculatorByKills(IRankCalculator rankCalculator, int[] placeBonuses)
        {
            _rankCalculator = rankCalculator;
            _placeBonuses = placeBonuses;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
        }

        public int CalculateReward()
        {
            var rank = _rankCalculator.CalculateRank();
            // Ranks beyond the array's length get no bonus. Example: with bonuses {50, 30, 20},
            // rank 2 and 4 kills give 4 * 10 + 30 = 70, and rank 5 with 4 kills gives 40.
            var placeBonus = rank <= _placeBonuses.Length ? _placeBonuses[rank - 1] : 0;
            return _localPlayer.StatisticContainer.Kills * RewardPerKill + placeBonus;
        }
    }
}
