/*
 * Each call returns a new Inventory whose five containers are all empty.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations
{
    public class InventoryFactory : IInventoryFactory
    {
        public IInventory CreateEmptyInventory()
        {
            return new Inventory();
        }
    }
}
