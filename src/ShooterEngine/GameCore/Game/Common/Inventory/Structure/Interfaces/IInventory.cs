using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    /// <summary>A character's inventory: its ammo and its weapons.</summary>
    public interface IInventory
    {
        IInventoryContainer<IAmmo> Ammos { get; }
        IInventoryContainer<IWeapon> Weapons { get; }

        void Dispose();
    }
}
