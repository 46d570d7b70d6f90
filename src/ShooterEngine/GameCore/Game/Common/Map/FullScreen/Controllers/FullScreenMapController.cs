using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Controllers
{
    /// <summary>Holds the binder to the full-screen map view; the view has no logic units yet, so nothing is drawn.</summary>
    public class FullScreenMapController : IFullScreenMap
    {
        private IBinder<EFullScreenMapLogicUnit> _binder;

        public void BinderInitialize(IBinder<EFullScreenMapLogicUnit> binder)
        {
            _binder = binder;
        }

        public void CustomUpdate(float deltaTime)
        {
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }
    }
}
