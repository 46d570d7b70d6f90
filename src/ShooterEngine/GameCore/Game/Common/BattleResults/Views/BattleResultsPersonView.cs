using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Views
{
    public class BattleResultsPersonView : MonoBehaviour, IView<EBattleResultsPersonLogicUnit>
    {
        private IBinder<EBattleResultsPersonLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBattleResultsPersonLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
