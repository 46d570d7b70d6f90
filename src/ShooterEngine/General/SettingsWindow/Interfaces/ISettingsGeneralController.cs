using ShooterEngine.GameCore.Lobby.Enums;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
    public interface ISettingsGeneralController<T>
    {
        void Initialize();
        void SetFsmStates(ELobbyWindowType settingsGeneral, ELobbyWindowType mainMenu);
    }
}
