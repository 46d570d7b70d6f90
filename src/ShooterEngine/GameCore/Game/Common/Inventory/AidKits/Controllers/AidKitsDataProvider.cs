using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Controllers
{
    public class AidKitsDataProvider : IAidKitsDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
