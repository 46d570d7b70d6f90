using ShooterEngine.GameCore.Lobby.Enums;

namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Interfaces
{
    public interface ILobbyWindowsController
    {
        void SelectWindow(ELobbyWindowType mainMenu);
    }
}
