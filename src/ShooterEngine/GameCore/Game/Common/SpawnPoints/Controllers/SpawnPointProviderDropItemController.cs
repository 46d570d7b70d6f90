using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
    public class SpawnPointProviderDropItemController : ISpawnPointProviderDropItem
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderDropItemLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }
    }
}
