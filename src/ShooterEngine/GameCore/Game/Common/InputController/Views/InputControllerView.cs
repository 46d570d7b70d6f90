using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.InputController.Views
{
    public class InputControllerView : MonoBehaviour, IView<EInputLogicUnit>
    {
        private IBinder<EInputLogicUnit> _binder;

        public void BinderInitialize(IBinder<EInputLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
