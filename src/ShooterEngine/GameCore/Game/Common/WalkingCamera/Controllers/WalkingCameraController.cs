using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>Holds the binder to its camera view; the view has no logic units yet, so the camera is not moved from here.</summary>
    public class WalkingCameraController : IWalkingCamera
    {
        private IBinder<EWalkingCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<EWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
        }

        public void CustomUpdate(float deltaTime)
        {
        }
    }
}
