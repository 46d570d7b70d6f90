using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Controllers
{
    public class FullScreenMapController : IFullScreenMap
    {
        public void BinderInitialize(IBinder<EFullScreenMapLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
