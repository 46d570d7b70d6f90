/*
 * Places barrels at free spawn points by asking the factory for one new barrel per point returned
 * and moving it there. How many barrels appear depends on how many points the provider returns,
 * not directly on count.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Barrels.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Implementations
{
    public class BarrelsSpawner : IBarrelsSpawner
    {
        private readonly IBarrelsFactory _barrelsFactory;
        private readonly ISpawnPointProviderBarrels _spawnPointProviderBarrels;

        public BarrelsSpawner(
            IBarrelsFactory barrelsFactory,
            ISpawnPointProviderBarrels spawnPointProviderBarrels)
        {
            _barrelsFactory = barrelsFactory;
            _spawnPointProviderBarrels = spawnPointProviderBarrels;
        }

        public void CreateAndSpawnBarrels(int count)
        {
            IEnumerable<SpawnPointInfo> points = _spawnPointProviderBarrels.GetRandomFreeSpawnPoints(count, 10f);

            foreach (SpawnPointInfo spawnPoint in points)
            {
                IBarrel barrel = _barrelsFactory.CreateBarrelStart();
                // Setting the position both updates the barrel's blast origin and moves its view
                // through the binder.
                barrel.SetPosition(spawnPoint.Position);
            }
        }
    }
}
