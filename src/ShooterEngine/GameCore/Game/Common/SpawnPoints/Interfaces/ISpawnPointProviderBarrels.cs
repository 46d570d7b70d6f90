using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderBarrels
    {
        IEnumerable<SpawnPointInfo> GetRandomFreeSpawnPoints(int count, float v);
    }
}
