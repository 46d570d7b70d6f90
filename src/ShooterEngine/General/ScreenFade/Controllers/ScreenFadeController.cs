using System;
using ShooterEngine.General.ScreenFade.Interfaces;

namespace ShooterEngine.General.ScreenFade.Controllers
{
    public class ScreenFadeController : IScreenFadeController
    {
        public void BeginFastFade(Action value, bool v)
        {
            throw new NotImplementedException();
        }

        public void FinishFastFade(object value)
        {
            throw new NotImplementedException();
        }
    }
}
