using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Controllers
{
    public class FullScreenMapController : IFullScreenMap
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
