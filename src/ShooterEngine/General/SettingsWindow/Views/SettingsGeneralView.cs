using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.WindowController.Views;
using UnityEngine;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsGeneralView : WindowView, IView<ESettingsGeneralLogicUnit>
    {
        private IBinder<ESettingsGeneralLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESettingsGeneralLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
