using System;

namespace ShooterEngine.GameCore.Game.Common.GameRound.Interfaces
{
    public interface IGameRoundLandingAreaController
    {
        void CustomUpdate(float deltaTime);
        bool RoundInProgress { get; }

        void AddOnComplete(Action action);
        void Dispose();
        void GameOver();
        void Initialize();
    }
}
