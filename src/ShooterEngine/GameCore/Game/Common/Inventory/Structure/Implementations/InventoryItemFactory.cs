using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations
{
    public class InventoryItemFactory : IInventoryItemFactory
    {
        public IAmmo CreateAmmo(IBot bot, string bulletName)
        {
            throw new System.NotImplementedException();
        }

        public IWeapon CreateWeapon(IBot bot, string weaponKey)
        {
            throw new System.NotImplementedException();
        }
    }
}
