/*
 * Ammo is built here directly, with its quantity taken from the ammo provider. Weapons are passed
 * on to the weapon factory together with their owner. The owner argument plays no part in making
 * ammo.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations
{
    /// <summary>Makes the items a character carries: weapons from their prefabs, and ammo stocks filled as the ammo table says.</summary>
    public class InventoryItemFactory : IInventoryItemFactory
    {
        private readonly IWeaponFactory _weaponFactory;
        private readonly IAmmoDataProvider _ammoDataProvider;

        public InventoryItemFactory(IWeaponFactory weaponFactory, IAmmoDataProvider ammoDataProvider)
        {
            _weaponFactory = weaponFactory;
            _ammoDataProvider = ammoDataProvider;
        }

        public IAmmo CreateAmmo(ICharacter owner, string bulletName)
        {
            // A bullet name missing from the table gives a stock of 0, because GetStartQuantity
            // falls back to 0. The ammo provider's LoadData must have run for real quantities.
            return new Ammo.Controllers.Ammo(bulletName, _ammoDataProvider.GetStartQuantity(bulletName));
        }

        public IWeapon CreateWeapon(ICharacter owner, string weaponKey)
        {
            // The argument order flips here: the weapon factory takes the key first and the owner
            // second.
            return _weaponFactory.CreateWeapon(weaponKey, owner);
        }
    }
}
