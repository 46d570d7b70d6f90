/*
 * Test variant of the results view behaviour. It works like the standard one, except that Show
 * turns the close button off before showing the results data. Initialize must run before Show.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Data;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Controllers
{
    public class BattleResultsTestABBehaviour : IBattleResultsABBehaviour
    {
        private IBinder<EBattleResultsLogicUnit> _binder;
        
        public void Initialize(IBinder<EBattleResultsLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Show(BattleResultsData resultsData)
        {
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetCloseButtonState, false);
            _binder.InvokeEvent(EBattleResultsLogicUnit.Show, resultsData);
        }

        public void Close()
        {
            _binder.InvokeEvent(EBattleResultsLogicUnit.Hide, null);
        }
    }
}
