using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;

namespace GameCore.Game.Common.BattleResults.Controllers
{
    /// <summary>The results window is registered by the window controller builder and its behaviour is chosen by the AB tests root, so nothing is left to build or release here.</summary>
    public class BattleResultsBuilder : IBattleResultsBuilder
    {
        public void Build()
        {
        }

        public void Dispose()
        {
        }
    }
}
