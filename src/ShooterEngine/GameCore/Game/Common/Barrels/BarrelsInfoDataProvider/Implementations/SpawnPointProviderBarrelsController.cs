using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations
{
    public class SpawnPointProviderBarrelsController : ISpawnPointProviderBarrels
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderBarrelsLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<SpawnPointInfo> GetRandomFreeSpawnPoints(int count, float v)
        {
            throw new System.NotImplementedException();
        }
    }
}
