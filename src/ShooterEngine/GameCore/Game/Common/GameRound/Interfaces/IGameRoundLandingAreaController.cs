/*
 * Contract for the landing-area round logic. Like the main round contract, it is updated each
 * frame, hears application pause, takes completion callbacks and ends with GameOver, but its
 * Initialize takes no mode.
 */
using ShooterEngine.GameCore.Game.Common.GameRound.Enums;
using Engine.LBV.Interfaces;
using System;
using Engine.Extensions.Unity.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameRound.Interfaces
{
    public interface IGameRoundLandingAreaController : ILogic<EGameRoundLandingAreaLogicUnit>, IApplicationPauseListener
    {
        void CustomUpdate(float deltaTime);
        bool RoundInProgress { get; }

        void AddOnComplete(Action action);
        void Dispose();
        void GameOver();
        void Initialize();
    }
}
