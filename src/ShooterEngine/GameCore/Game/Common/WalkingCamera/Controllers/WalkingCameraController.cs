using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>Holds the binder to its camera view. Nothing gives it a way to walk: the first placement it is named for is done by WalkingCameraBuilder through the player spawner, and the camera rides on the avatar through its AvatarCameraController, so the camera is not moved from here.</summary>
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
