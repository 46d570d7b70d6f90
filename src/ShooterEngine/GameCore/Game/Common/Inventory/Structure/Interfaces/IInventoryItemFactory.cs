/*
 * Makes inventory items for an owner: an ammo stock for a bullet name, or a weapon for a weapon
 * key.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    public interface IInventoryItemFactory
    {
        IAmmo CreateAmmo(ICharacter owner, string bulletName);
        IWeapon CreateWeapon(ICharacter owner, string weaponKey);
    }
}
