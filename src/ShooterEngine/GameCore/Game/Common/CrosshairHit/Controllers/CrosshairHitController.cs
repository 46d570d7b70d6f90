using ShooterEngine.GameCore.Game.Common.CrosshairHit.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.CrosshairHit.Controllers
{
    public class CrosshairHitController : ICrosshairHitController
    {
        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void Inititalize()
        {
            throw new System.NotImplementedException();
        }
    }
}
