using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Controllers
{
    public class FollowingCameraController : IFollowingCamera
    {
        public void BinderInitialize(IBinder<EFollowingCamera> binder)
        {
            throw new System.NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }
    }
}
