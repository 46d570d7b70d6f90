/*
 * Ammo keeps a bullet kind and a count that only ChangeQuantity alters, and Data hands out the
 * same object through its IAmmoData view.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Controllers
{
    /// <summary>A stock of one kind of bullet.</summary>
    public class Ammo : IAmmo, IAmmoData
    {
        public Ammo(string bulletName, int quantity)
        {
            BulletName = bulletName;
            Quantity = quantity;
        }

        public string BulletName { get; }
        public int Quantity { get; private set; }
        public IAmmoData Data => this;

        /// <summary>The stock never drops below zero.</summary>
        public void ChangeQuantity(int delta)
        {
            // Example: Quantity 3 with delta -5 gives Max(0, -2) = 0; with delta 4 it gives 7.
            Quantity = System.Math.Max(0, Quantity + delta);
        }
    }
}
