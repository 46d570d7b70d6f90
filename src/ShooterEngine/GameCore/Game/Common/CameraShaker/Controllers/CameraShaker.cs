using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Enums;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Controllers
{
    /// <summary>Holds the binder to its scene view; the view's logic units are still empty, so nothing is sent yet.</summary>
    public class CameraShaker : ICameraShaker
    {
        private IBinder<ECameraShakerLogicUnit> _binder;

        public void BinderInitialize(IBinder<ECameraShakerLogicUnit> binder)
        {
            _binder = binder;
        }
    }
}
