/*
 * Contract for a screen cover that is updated each frame, covers the screen with one callback and
 * clears it with another.
 */
using ShooterEngine.General.ScreenFade.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using System;

namespace ShooterEngine.General.ScreenFade.Interfaces
{
    public interface IScreenFadeController : IUpdatable, ILogic<EScreenFadeLogicUnit>
    {
        void BeginFastFade(Action onFaded, bool instant);
        void FinishFastFade(Action onCleared);
    }
}
