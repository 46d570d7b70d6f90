/*
 * Passes each lobby window state straight to the window controller. Unlike the game flow, it does
 * not touch any input lock, and Initialize makes the same call as Advance.
 */
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Lobby.Enums;

namespace ShooterEngine.General.WindowFSM.Controllers
{
    /// <summary>Opens the lobby window of each state; the window open before closes.</summary>
    public class LobbyWindowFsm : IWindowFSM<ELobbyWindowType>
    {
        /// <summary>
        /// Set once in the constructor, and every state change goes through it.
        /// </summary>
        private readonly IWindowController<ELobbyWindowType> _windowController;

        public LobbyWindowFsm(IWindowController<ELobbyWindowType> windowController)
        {
            _windowController = windowController;
        }

        public void Initialize(ELobbyWindowType state)
        {
            Advance(state);
        }

        public void Advance(ELobbyWindowType state)
        {
            _windowController.Open(state);
        }
    }
}
