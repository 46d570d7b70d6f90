using System;
using Engine.LBV.Interfaces;
using ShooterEngine.General.ScreenFade.Enums;
using ShooterEngine.General.ScreenFade.Interfaces;

namespace ShooterEngine.General.ScreenFade.Controllers
{
    public class ScreenFadeController : IScreenFadeController
    {
        public void BeginFastFade(Action value, bool v)
        {
            throw new NotImplementedException();
        }

        public void BinderInitialize(IBinder<EScreenFadeLogicUnit> binder)
        {
            throw new NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new NotImplementedException();
        }

        public void FinishFastFade(object value)
        {
            throw new NotImplementedException();
        }
    }
}
