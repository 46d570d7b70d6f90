/*
 * Contract for the general settings window: settings and window events, Initialize to push stored
 * values, and setting its own and back states.
 */
using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
    public interface ISettingsGeneralController<T> : ILogic<ESettingsGeneralLogicUnit>, ILogic<EWindowLogicUnit>, IWindow
    {
        void Initialize();
        void SetFsmStates(T settingsGeneral, T mainMenu);
    }
}
