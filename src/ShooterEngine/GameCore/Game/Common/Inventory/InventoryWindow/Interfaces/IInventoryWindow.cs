/*
 * Logic side of the inventory window, keyed by EInventoryWindowLogicUnit through ILogic. It sets
 * the inventory to list, switches the HUD inventory button and disposes.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces
{
    public interface IInventoryWindow : ILogic<EInventoryWindowLogicUnit>
    {
        void Dispose();
        void Initialize(IInventory inventory);
        void SetInventoryButtonState(bool state);
    }
}
