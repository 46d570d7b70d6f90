using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Controllers
{
    public class GrenadeDataProvider : IGrenadeDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
