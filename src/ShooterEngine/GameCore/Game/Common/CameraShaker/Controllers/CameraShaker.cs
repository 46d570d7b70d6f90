using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Enums;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Controllers
{
    public class CameraShaker : ICameraShaker
    {
        public void BinderInitialize(IBinder<ECameraShakerLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }
    }
}
