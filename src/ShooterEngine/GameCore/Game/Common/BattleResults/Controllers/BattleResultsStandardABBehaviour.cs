/*
 * Standard variant of the results view behaviour. It keeps the binder given by Initialize, turns
 * the close button on together with showing the results data, and sends the hide event on Close.
 * Initialize must run first.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Data;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Controllers
{
    public class BattleResultsStandardABBehaviour : IBattleResultsABBehaviour
    {
        private IBinder<EBattleResultsLogicUnit> _binder;
        
        public void Initialize(IBinder<EBattleResultsLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Show(BattleResultsData resultsData)
        {
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetCloseButtonState, true);
            _binder.InvokeEvent(EBattleResultsLogicUnit.Show, resultsData);
        }

        public void Close()
        {
            _binder.InvokeEvent(EBattleResultsLogicUnit.Hide, null);
        }
    }
}
