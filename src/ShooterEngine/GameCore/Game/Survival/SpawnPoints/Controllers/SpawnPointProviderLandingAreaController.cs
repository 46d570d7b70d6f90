/*
 * Spawn points reach this controller only through the binder's SetSpawnPoints event, which swaps
 * in the whole array. Each request hands that array, every character the storage returns and the
 * radius to SpawnPointSelection.RandomFreeOrAny, and returns whatever point it picks.
 */
using System;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    /// <summary>
    /// Picks a landing-area spawn point at random among those with no living character within the
    /// given radius; when every point is taken, any point will do.
    /// </summary>
    public class SpawnPointProviderLandingAreaController : ISpawnPointProviderLandingArea
    {
        private readonly ICharactersStorage _charactersStorage;
        /// <summary>
        /// Starts empty, so every request throws until SetSpawnPoints has arrived. An empty array
        /// sent later brings that state back.
        /// </summary>
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public SpawnPointProviderLandingAreaController(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public void BinderInitialize(IBinder<ESpawnPointProviderLandingAreaLogicUnit> binder)
        {
            // The payload must be a SpawnPointInfo[]; any other type throws InvalidCastException
            // inside the listener.
            binder.AddListenerObject(ESpawnPointProviderLandingAreaLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public SpawnPointInfo GetRandomFreeSpawnPoint(float freeRadius)
        {
            if (_spawnPoints.Length == 0)
                throw new Exception("Error. No landing area spawn points.");

            return SpawnPointSelection.RandomFreeOrAny(_spawnPoints, _charactersStorage.GetCharacters(), freeRadius);
        }
    }
}
