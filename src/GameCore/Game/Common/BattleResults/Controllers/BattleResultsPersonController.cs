using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace GameCore.Game.Common.BattleResults.Controllers
{
    /// <summary>The local player's figure beside the battle results: shown with the results and hidden when they close.</summary>
    public class BattleResultsPersonController : IBattleResultsPerson
    {
        private IBinder<EBattleResultsPersonLogicUnit> _binder;
        private IPlayer _localPlayer;

        public void BinderInitialize(IBinder<EBattleResultsPersonLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
        }

        /// <summary>The view gets the player's nickname to show under the figure.</summary>
        public void Show()
        {
            _binder.InvokeEvent(EBattleResultsPersonLogicUnit.Show, _localPlayer.Nickname);
        }

        public void Close()
        {
            _binder.InvokeEvent(EBattleResultsPersonLogicUnit.Hide);
        }
    }
}
