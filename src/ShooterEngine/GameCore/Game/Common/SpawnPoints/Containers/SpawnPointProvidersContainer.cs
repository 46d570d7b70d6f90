using ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers
{
    public class SpawnPointProvidersContainer : ISpawnPointProvidersContainer
    {
        public void Initialize()
        {
            throw new System.NotImplementedException();
        }
    }
}
