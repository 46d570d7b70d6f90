/*
 * Creates a new, empty inventory for a character.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    public interface IInventoryFactory
    {
        IInventory CreateEmptyInventory();
    }
}
