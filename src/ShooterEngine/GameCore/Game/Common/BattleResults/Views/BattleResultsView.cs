using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Views
{
    public class BattleResultsView : MonoBehaviour, IView<EBattleResultsLogicUnit>
    {
        private IBinder<EBattleResultsLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBattleResultsLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
