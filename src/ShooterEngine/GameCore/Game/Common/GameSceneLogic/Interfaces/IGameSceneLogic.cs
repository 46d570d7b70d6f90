using System;

namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces
{
    public interface IGameSceneLogic
    {
        event Action OnExit;

        void ExitGame();
    }
}
