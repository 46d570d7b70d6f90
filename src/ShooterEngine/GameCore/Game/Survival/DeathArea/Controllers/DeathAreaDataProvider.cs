using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers
{
    public class DeathAreaDataProvider : IDeathAreaDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
