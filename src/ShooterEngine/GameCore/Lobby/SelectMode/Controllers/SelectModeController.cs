/*
 * Links the mode-selection view to whoever starts games. A StartGamePress payload from the view is
 * cast to EGameMode and handed to the callback set by SetOnStartGameCallback. SetGameModeVisible
 * sends a mode-and-flag pair the other way, to the view. BinderInitialize must run before
 * SetGameModeVisible, or that call throws NullReferenceException on the null binder.
 */
using System;
using System.Collections.Generic;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.GameCore.Lobby.LobbyWindows.Controllers;
using ShooterEngine.GameCore.Lobby.SelectMode.Enums;
using ShooterEngine.GameCore.Lobby.SelectMode.Interfaces;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Controllers
{
    /// <summary>The mode-selection screen: shows or hides each mode's button and starts the mode the player presses; back leads to the main menu.</summary>
    public class SelectModeController : LobbyWindowController, ISelectModeController
    {
        /// <summary>
        /// Presses that arrive before a callback is set are dropped by the null-conditional invoke.
        /// Setting a new callback replaces the old one.
        /// </summary>
        private Action<EGameMode> _onStartGame;
        private IBinder<ESelectModeLogicUnit> _binder;

        public SelectModeController(IWindowFSM<ELobbyWindowType> windowFsm)
            : base(windowFsm)
        {
        }

        public void BinderInitialize(IBinder<ESelectModeLogicUnit> binder)
        {
            _binder = binder;
            // The view sends the pressed mode.
            _binder.AddListenerObject(ESelectModeLogicUnit.StartGamePress, gameMode => _onStartGame?.Invoke((EGameMode)gameMode));
        }

        public void SetGameModeVisible(EGameMode gameMode, bool visible)
        {
            // The pair's type must match the one SelectModeView unboxes, KeyValuePair<EGameMode,
            // bool>.
            _binder.InvokeEvent(ESelectModeLogicUnit.SetGameModeVisible, new KeyValuePair<EGameMode, bool>(gameMode, visible));
        }

        public void SetOnStartGameCallback(Action<EGameMode> onStartGame)
        {
            _onStartGame = onStartGame;
        }
    }
}
