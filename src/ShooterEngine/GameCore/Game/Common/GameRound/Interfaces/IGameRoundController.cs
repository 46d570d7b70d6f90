/*
 * Contract for a mode's round logic: it is initialized with the game mode, updated each frame,
 * told of application pause and ended by GameOver. Completion callbacks are added through
 * AddOnComplete, and animation and sound levels are set as lists of float values.
 */
using ShooterEngine.GameCore.Game.Common.GameRound.Enums;
using Engine.LBV.Interfaces;
using System;
using Engine.Extensions.Unity.Interfaces;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Game.Common.GameRound.Interfaces
{
    public interface IGameRoundController : ILogic<EGameRoundLogicUnit>, IApplicationPauseListener
    {
        bool RoundInProgress { get; }
        void CustomUpdate(float deltaTime);
        EGameMode CurrentGameMode { get; }

        void AddOnComplete(Action action);
        void Dispose();
        void GameOver();
        void Initialize(EGameMode currentGameMode);
        void SetTimeAnimationLevels(params float[] timeAnimationLevels);
        void SetTimeSoundsLevels(params float[] timeSoundsLevels);
    }
}
