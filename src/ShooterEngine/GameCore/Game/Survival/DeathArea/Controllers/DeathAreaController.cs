using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers
{
    public class DeathAreaController : IDeathAreaController
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(object v)
        {
            throw new System.NotImplementedException();
        }

        public void Run()
        {
            throw new System.NotImplementedException();
        }
    }
}
