using ShooterEngine.GameCore.Game.Common.GameRound.Enums;
using Engine.LBV.Interfaces;
using System;

namespace ShooterEngine.GameCore.Game.Common.GameRound.Interfaces
{
    public interface IGameRoundLandingAreaController : ILogic<EGameRoundLandingAreaLogicUnit>
    {
        void CustomUpdate(float deltaTime);
        bool RoundInProgress { get; }

        void AddOnComplete(Action action);
        void Dispose();
        void GameOver();
        void Initialize();
    }
}
