using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers
{
    public class ArmorController : IArmorController
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(object playerCharacter)
        {
            throw new System.NotImplementedException();
        }
    }
}
