using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations
{
    public class Inventory : IInventory
    {
        private readonly InventoryContainer<IAmmo> _ammos = new InventoryContainer<IAmmo>();
        private readonly InventoryContainer<IWeapon> _weapons = new InventoryContainer<IWeapon>();

        public IInventoryContainer<IAmmo> Ammos => _ammos;
        public IInventoryContainer<IWeapon> Weapons => _weapons;

        public void Dispose()
        {
            _ammos.Clear();
            _weapons.Clear();
        }
    }
}
