using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>The walking camera's spawn points' logic; it is linked to its view, and nothing asks it for points yet.</summary>
    public class SpawnPointProviderWalkingCameraController : ISpawnPointProviderWalkingCamera
    {
        private IBinder<ESpawnPointProviderWalkingCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
        }
    }
}
