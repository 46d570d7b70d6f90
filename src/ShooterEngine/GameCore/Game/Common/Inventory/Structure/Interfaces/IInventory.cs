using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    /// <summary>A character's inventory: its ammo and its weapons, and its armor, grenades and aid kits, one entry an item, by their key in their tables.</summary>
    public interface IInventory
    {
        IInventoryContainer<IAmmo> Ammos { get; }
        IInventoryContainer<IWeapon> Weapons { get; }
        IInventoryContainer<string> Armors { get; }
        IInventoryContainer<string> Grenades { get; }
        IInventoryContainer<string> AidKits { get; }

        void Dispose();
    }
}
