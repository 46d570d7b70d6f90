using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.View
{
    public class DamageIndicatorView : MonoBehaviour, IView<EDamageIndicatorLogicUnit>
    {
        private IBinder<EDamageIndicatorLogicUnit> _binder;

        public void BinderInitialize(IBinder<EDamageIndicatorLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
