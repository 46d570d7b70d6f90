using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    public class SpawnPointProviderLandingAreaController : ISpawnPointProviderLandingArea
    {
        public object GetRandomFreeSpawnPoint(float timeAnimationLevelThree)
        {
            throw new System.NotImplementedException();
        }
    }
}
