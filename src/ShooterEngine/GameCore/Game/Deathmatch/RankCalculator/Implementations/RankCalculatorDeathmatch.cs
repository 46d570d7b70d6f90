using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.RankCalculator.Implementations
{
    public class RankCalculatorDeathmatch : IRankCalculator
    {
        public int CalculateRank()
        {
            throw new System.NotImplementedException();
        }
    }
}
