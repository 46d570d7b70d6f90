using System;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
    /// <summary>
    /// Picks a player spawn point at random among those with no living character within the given
    /// radius; when every point is taken, any point will do.
    /// </summary>
    public class SpawnPointProviderPlayerController : ISpawnPointProviderPlayer
    {
        private readonly ICharactersStorage _charactersStorage;
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public SpawnPointProviderPlayerController(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public void BinderInitialize(IBinder<ESpawnPointProviderPlayerLogicUnit> binder)
        {
            binder.AddListenerObject(ESpawnPointProviderPlayerLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public SpawnPointInfo GetRandomFreeSpawnPoint(float freeRadius)
        {
            if (_spawnPoints.Length == 0)
                throw new Exception("Error. No player spawn points.");

            return SpawnPointSelection.RandomFreeOrAny(_spawnPoints, _charactersStorage.GetCharacters(), freeRadius);
        }
    }
}
