using System;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Interfaces
{
    public interface ISelectModeController
    {
        void SetGameModeVisible(EGameMode polygon, object isDebugBuild);
        void SetOnStartGameCallback(Action<object> value);
    }
}
