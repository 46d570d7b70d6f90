using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsControlsView : MonoBehaviour, IView<ESettingsControlsLogicUnit>
    {
        private IBinder<ESettingsControlsLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESettingsControlsLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
