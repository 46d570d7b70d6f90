/*
 * Window view for controls settings; its one extra job is to report main menu clicks through the
 * binder as MainMenuPress.
 */
using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.WindowController.Views;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsControlsView : WindowView, IView<ESettingsControlsLogicUnit>
    {
        [SerializeField] private Button _mainMenuButton;

        private IBinder<ESettingsControlsLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESettingsControlsLogicUnit> binder)
        {
            _binder = binder;
            // Each BinderInitialize call adds another listener, so calling it twice sends two
            // events per click.
            _mainMenuButton.onClick.AddListener(() => _binder.InvokeEvent(ESettingsControlsLogicUnit.MainMenuPress));
        }

    }
}
