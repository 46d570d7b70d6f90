/*
 * Holds a character's items in five separate list containers, one for each kind. The public
 * properties return those same containers, so items pushed through them land in this inventory.
 * Ammo and weapons are stored as objects, while armor, grenades and aid kits are stored as string
 * keys. Dispose empties all five containers, leaving an empty inventory.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations
{
    public class Inventory : IInventory
    {
        private readonly InventoryContainer<IAmmo> _ammos = new InventoryContainer<IAmmo>();
        private readonly InventoryContainer<IWeapon> _weapons = new InventoryContainer<IWeapon>();
        private readonly InventoryContainer<string> _armors = new InventoryContainer<string>();
        private readonly InventoryContainer<string> _grenades = new InventoryContainer<string>();
        private readonly InventoryContainer<string> _aidKits = new InventoryContainer<string>();

        public IInventoryContainer<IAmmo> Ammos => _ammos;
        public IInventoryContainer<IWeapon> Weapons => _weapons;
        public IInventoryContainer<string> Armors => _armors;
        public IInventoryContainer<string> Grenades => _grenades;
        public IInventoryContainer<string> AidKits => _aidKits;

        public void Dispose()
        {
            // Clear exists only on the concrete container, which is why the fields keep that type.
            _ammos.Clear();
            _weapons.Clear();
            _armors.Clear();
            _grenades.Clear();
            _aidKits.Clear();
        }
    }
}
