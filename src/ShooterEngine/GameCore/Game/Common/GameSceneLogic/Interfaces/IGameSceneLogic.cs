/*
 * Contract for the game scene logic: ExitGame leaves the match, and OnExit lets others react to
 * that exit.
 */
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Enums;
using Engine.LBV.Interfaces;
using System;

namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces
{
    public interface IGameSceneLogic : ILogic<EGameSceneLogicUnit>
    {
        event Action OnExit;

        void ExitGame();
    }
}
