using ShooterEngine.GameCore.Lobby.Enums;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
    public interface ISettingsControlsController<T>
    {
        void SetFsmStates(ELobbyWindowType settingsControlls, ELobbyWindowType settingsGeneral, ELobbyWindowType mainMenu);
    }
}
