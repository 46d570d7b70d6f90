using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
    public interface ISettingsControlsController<T> : ILogic<ESettingsControlsLogicUnit>
    {
        void SetFsmStates(T settingsControlls, T settingsGeneral, T mainMenu);
    }
}
