/*
 * Contract for the lobby windows as a whole. It is a window-logic binder target that can also
 * select which lobby window opens.
 */
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.Enums;

namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Interfaces
{
    public interface ILobbyWindowsController : ILogic<EWindowLogicUnit>, IWindow
    {
        void SelectWindow(ELobbyWindowType mainMenu);
    }
}
