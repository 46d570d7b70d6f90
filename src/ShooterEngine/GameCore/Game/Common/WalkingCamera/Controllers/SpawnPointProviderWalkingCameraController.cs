using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    public class SpawnPointProviderWalkingCameraController : ISpawnPointProviderWalkingCamera
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderWalkingCameraLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }
    }
}
