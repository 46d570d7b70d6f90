using System;

namespace ShooterEngine.General.ScreenFade.Interfaces
{
    public interface IScreenFadeController
    {
        void BeginFastFade(Action value, bool v);
        void FinishFastFade(object value);
    }
}
