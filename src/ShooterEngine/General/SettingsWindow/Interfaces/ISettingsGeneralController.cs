using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
    public interface ISettingsGeneralController<T> : ILogic<ESettingsGeneralLogicUnit>
    {
        void Initialize();
        void SetFsmStates(T settingsGeneral, T mainMenu);
    }
}
