using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
    public class SpawnPointProviderPlayerController : ISpawnPointProviderPlayer
    {
        public object GetRandomFreeSpawnPoint(float timeAnimationLevelOne)
        {
            throw new System.NotImplementedException();
        }
    }
}
