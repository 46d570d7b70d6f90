using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
    public class SpawnPointProviderPlayerController : ISpawnPointProviderPlayer
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderPlayerLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public SpawnPointInfo GetRandomFreeSpawnPoint(float timeAnimationLevelOne)
        {
            throw new System.NotImplementedException();
        }
    }
}
