using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Controllers
{
    public class AmmoDataProvider : IAmmoDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
