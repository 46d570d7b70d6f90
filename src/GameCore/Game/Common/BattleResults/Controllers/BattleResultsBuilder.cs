using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;

namespace GameCore.Game.Common.BattleResults.Controllers
{
    public class BattleResultsBuilder : IBattleResultsBuilder
    {
        public void Build()
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
