/*
 * Creates a weapon from its name for the given owning character.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeaponFactory
    {
        IWeapon CreateWeapon(string weaponName, ICharacter owner);
    }
}
