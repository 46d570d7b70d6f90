using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;

namespace GameCore.Game.Common.BattleResults.Controllers
{
    /// <summary>The match starts with the results window and the player's figure beside it closed. The window is registered by the window controller builder, its behaviour is chosen by the AB tests root, and the controller is released by the game infrastructure, so there is nothing to release here.</summary>
    public class BattleResultsBuilder : IBattleResultsBuilder
    {
        private readonly IBattleResultsController _battleResultsController;
        private readonly IBattleResultsPerson _battleResultsPerson;

        public BattleResultsBuilder(IBattleResultsController battleResultsController, IBattleResultsPerson battleResultsPerson)
        {
            _battleResultsController = battleResultsController;
            _battleResultsPerson = battleResultsPerson;
        }

        public void Build()
        {
            _battleResultsController.Close();
            _battleResultsPerson.Close();
        }

        public void Dispose()
        {
        }
    }
}
