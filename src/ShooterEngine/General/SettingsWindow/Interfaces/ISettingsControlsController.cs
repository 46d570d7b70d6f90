/*
 * Contract for the controls settings window: its own events, the shared window events and IWindow,
 * plus setting its own, back and main menu states.
 */
using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
    public interface ISettingsControlsController<T> : ILogic<ESettingsControlsLogicUnit>, ILogic<EWindowLogicUnit>, IWindow
    {
        void SetFsmStates(T settingsControlls, T settingsGeneral, T mainMenu);
    }
}
