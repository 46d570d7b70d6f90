using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations
{
    public class SpawnPointProviderBarrelsController : ISpawnPointProviderBarrels
    {
        public IEnumerable<SpawnPointInfo> GetRandomFreeSpawnPoints(int count, float v)
        {
            throw new System.NotImplementedException();
        }
    }
}
