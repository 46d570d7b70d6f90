using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.GameCore.Lobby.LobbyWindows.Interfaces;

namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Controllers
{
    /// <summary>The lobby's windows as a whole: selecting one opens it through the window state machine.</summary>
    public class LobbyWindowsController : LobbyWindowController, ILobbyWindowsController
    {
        public LobbyWindowsController(IWindowFSM<ELobbyWindowType> windowFsm)
            : base(windowFsm)
        {
        }

        public void SelectWindow(ELobbyWindowType windowType)
        {
            WindowFsm.Advance(windowType);
        }
    }
}
