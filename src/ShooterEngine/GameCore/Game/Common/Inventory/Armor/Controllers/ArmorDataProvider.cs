using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers
{
    public class ArmorDataProvider : IArmorDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
