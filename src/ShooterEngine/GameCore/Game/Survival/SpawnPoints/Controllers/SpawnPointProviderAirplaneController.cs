using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    public class SpawnPointProviderAirplaneController : ISpawnPointProviderAirplane
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderAirplaneLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public SpawnPointInfo GetFarAirplaneSpawnPoint(UnityEngine.Vector3 position)
        {
            throw new System.NotImplementedException();
        }

        public SpawnPointInfo GetRandomAirplaneSpawnPoint()
        {
            throw new System.NotImplementedException();
        }
    }
}
