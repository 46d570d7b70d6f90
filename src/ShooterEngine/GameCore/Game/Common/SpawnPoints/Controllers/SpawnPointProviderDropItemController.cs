using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
    /// <summary>The places on the map where drop items lie, as its view hands them over.</summary>
    public class SpawnPointProviderDropItemController : ISpawnPointProviderDropItem
    {
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public void BinderInitialize(IBinder<ESpawnPointProviderDropItemLogicUnit> binder)
        {
            binder.AddListenerObject(ESpawnPointProviderDropItemLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public SpawnPointInfo[] GetAllSpawnPoints() => _spawnPoints;
    }
}
