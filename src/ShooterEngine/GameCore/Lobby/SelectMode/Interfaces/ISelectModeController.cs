using System;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Interfaces
{
    public interface ISelectModeController
    {
        void SetGameModeVisible(EGameMode gameMode, bool visible);
        void SetOnStartGameCallback(Action<EGameMode> onStartGame);
    }
}
