/*
 * Drives the camera view through the binder. Each CustomUpdate sends the target's current position
 * as a LookAt event. Follow sets the target and sends one at once, so the camera turns without
 * waiting a frame. With no target, nothing is sent. BinderInitialize must run before a target is
 * set.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Controllers
{
    /// <summary>Keeps the main camera turned towards a character, frame by frame, until it is told to follow none.</summary>
    public class FollowingCameraController : IFollowingCamera
    {
        private IBinder<EFollowingCamera> _binder;
        private ICharacter _target;

        public void BinderInitialize(IBinder<EFollowingCamera> binder)
        {
            _binder = binder;
        }

        public void Follow(ICharacter target)
        {
            _target = target;
            CustomUpdate(0);
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_target != null)
                _binder.InvokeEvent(EFollowingCamera.LookAt, _target.Position);
        }
    }
}
