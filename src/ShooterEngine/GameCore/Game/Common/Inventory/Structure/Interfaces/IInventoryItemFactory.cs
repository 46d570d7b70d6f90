using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    public interface IInventoryItemFactory
    {
        IAmmo CreateAmmo(IBot bot, string bulletName);
        IWeapon CreateWeapon(IBot bot, string weaponKey);
    }
}
