using System;
using System.Linq;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    /// <summary>
    /// Picks a landing-area spawn point at random among those with no living character within the
    /// given radius; when every point is taken, any point will do.
    /// </summary>
    public class SpawnPointProviderLandingAreaController : ISpawnPointProviderLandingArea
    {
        private readonly ICharactersStorage _charactersStorage;
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public SpawnPointProviderLandingAreaController(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public void BinderInitialize(IBinder<ESpawnPointProviderLandingAreaLogicUnit> binder)
        {
            binder.AddListenerObject(ESpawnPointProviderLandingAreaLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public SpawnPointInfo GetRandomFreeSpawnPoint(float freeRadius)
        {
            if (_spawnPoints.Length == 0)
                throw new Exception("Error. No landing area spawn points.");

            var living = _charactersStorage.GetCharacters().Where(character => character.Model.IsLive).ToList();
            var free = _spawnPoints
                .Where(point => living.All(character => Vector3.Distance(character.Position, point.Position) >= freeRadius))
                .ToArray();
            var candidates = free.Length > 0 ? free : _spawnPoints;
            return candidates[UnityEngine.Random.Range(0, candidates.Length)];
        }
    }
}
