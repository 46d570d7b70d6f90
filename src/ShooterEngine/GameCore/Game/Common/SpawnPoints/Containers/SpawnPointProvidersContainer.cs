using ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers
{
    /// <summary>The spawn point providers take their points from their views when they are bound, so once every link exists there is nothing left to set up.</summary>
    public class SpawnPointProvidersContainer : ISpawnPointProvidersContainer
    {
        public void Initialize()
        {
        }
    }
}
