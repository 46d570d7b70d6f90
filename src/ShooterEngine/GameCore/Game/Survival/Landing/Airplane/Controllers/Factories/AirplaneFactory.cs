/*
 * Builds an airplane controller by looking up two airplane point ids in the spawn point provider
 * and passing on the shared update mediator. The controller subscribes to updates as soon as it is
 * created, so the caller owns it and must call Dispose to stop it. With the shown provider, an id
 * that matches no point makes the lookup throw before any airplane exists.
 */
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces.Factories;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Controllers.Factories
{
    /// <summary>Creates the airplane between the airplane points that the master client chose and published by id.</summary>
    public class AirplaneFactory : IAirplaneFactory
    {
        private readonly ISpawnPointProviderAirplane _spawnPointProvider;
        private readonly IUnityEventMediator _unityEventMediator;

        public AirplaneFactory(ISpawnPointProviderAirplane spawnPointProvider, IUnityEventMediator unityEventMediator)
        {
            _spawnPointProvider = spawnPointProvider;
            _unityEventMediator = unityEventMediator;
        }

        public IAirplaneController CreateAirplane(string startAirplanePoint, string finishAirplanePoint)
        {
            return new AirplaneController(_spawnPointProvider.GetAirplaneSpawnPoint(startAirplanePoint),
                _spawnPointProvider.GetAirplaneSpawnPoint(finishAirplanePoint), _unityEventMediator);
        }
    }
}
