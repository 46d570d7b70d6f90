using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.SelectMode.Enums;
using ShooterEngine.GameCore.Lobby.SelectMode.Interfaces;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Controllers
{
    /// <summary>The mode-selection screen: shows or hides each mode's button and starts the mode the player presses.</summary>
    public class SelectModeController : ISelectModeController, ILogic<ESelectModeLogicUnit>
    {
        private Action<EGameMode> _onStartGame;
        private IBinder<ESelectModeLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESelectModeLogicUnit> binder)
        {
            _binder = binder;
            // The view sends the pressed mode.
            _binder.AddListenerObject(ESelectModeLogicUnit.StartGamePress, gameMode => _onStartGame?.Invoke((EGameMode)gameMode));
        }

        public void SetGameModeVisible(EGameMode gameMode, bool visible)
        {
            _binder.InvokeEvent(ESelectModeLogicUnit.SetGameModeVisible, new KeyValuePair<EGameMode, bool>(gameMode, visible));
        }

        public void SetOnStartGameCallback(Action<EGameMode> onStartGame)
        {
            _onStartGame = onStartGame;
        }
    }
}
