using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Controllers
{
    /// <summary>Holds the binder to its camera view; the view has no logic units yet, so the camera is not moved from here.</summary>
    public class FollowingCameraController : IFollowingCamera
    {
        private IBinder<EFollowingCamera> _binder;

        public void BinderInitialize(IBinder<EFollowingCamera> binder)
        {
            _binder = binder;
        }

        public void CustomUpdate(float deltaTime)
        {
        }
    }
}
