/*
 * Mode selection logic, bound both by its own keys and by the shared window keys. It shows or
 * hides mode buttons and reports the chosen mode to a callback.
 */
using System;
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.SelectMode.Enums;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Interfaces
{
    public interface ISelectModeController : ILogic<ESelectModeLogicUnit>, ILogic<EWindowLogicUnit>, IWindow
    {
        void SetGameModeVisible(EGameMode gameMode, bool visible);
        void SetOnStartGameCallback(Action<EGameMode> onStartGame);
    }
}
