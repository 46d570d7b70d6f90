/*
 * Hands out barrel spawn points. The points arrive through the binder as an array, and each
 * request keeps those that SpawnPointSelection.Free allows for the current characters and radius,
 * then shuffles them and takes up to count.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations
{
    /// <summary>Picks barrel spawn points at random among those with no character within the given radius.</summary>
    public class SpawnPointProviderBarrelsController : ISpawnPointProviderBarrels
    {
        private readonly ICharactersStorage _charactersStorage;
        /// <summary>
        /// Stays empty until the binder delivers points, so requests made before that return
        /// nothing.
        /// </summary>
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public SpawnPointProviderBarrelsController(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public void BinderInitialize(IBinder<ESpawnPointProviderBarrelsLogicUnit> binder)
        {
            binder.AddListenerObject(ESpawnPointProviderBarrelsLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public IEnumerable<SpawnPointInfo> GetRandomFreeSpawnPoints(int count, float freeRadius)
        {
            // Random.value as the sort key shuffles, and ToList fixes the pick so it is not
            // reshuffled on each enumeration; with 4 free points, count 3 gives 3 of them and
            // count 6 gives all 4.
            return SpawnPointSelection.Free(_spawnPoints, _charactersStorage.GetCharacters(), freeRadius)
                .OrderBy(point => Random.value)
                .Take(count)
                .ToList();
        }
    }
}
