using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeaponFactory
    {
        IWeapon CreateWeapon(string weaponName, IPlayer player);
    }
}
