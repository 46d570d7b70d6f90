/*
 * A results window behaviour that is given the results binder, shown with a BattleResultsData, and
 * closed.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Data;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces
{
    public interface IBattleResultsABBehaviour
    {
        void Close();
        void Initialize(IBinder<EBattleResultsLogicUnit> binder);
        void Show(BattleResultsData resultsData);
    }
}
