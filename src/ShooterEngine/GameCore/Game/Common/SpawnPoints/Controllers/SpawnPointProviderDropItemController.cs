using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
    /// <summary>The drop-item spawn points' logic; it is linked to its view, and nothing asks it for points yet.</summary>
    public class SpawnPointProviderDropItemController : ISpawnPointProviderDropItem
    {
        private IBinder<ESpawnPointProviderDropItemLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderDropItemLogicUnit> binder)
        {
            _binder = binder;
        }
    }
}
