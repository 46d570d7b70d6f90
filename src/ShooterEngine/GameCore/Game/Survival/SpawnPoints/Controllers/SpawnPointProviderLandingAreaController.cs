using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    public class SpawnPointProviderLandingAreaController : ISpawnPointProviderLandingArea
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderLandingAreaLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public SpawnPointInfo GetRandomFreeSpawnPoint(float timeAnimationLevelThree)
        {
            throw new System.NotImplementedException();
        }
    }
}
