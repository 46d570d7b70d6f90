using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces
{
    public interface IInventoryWindow : ILogic<EInventoryWindowLogicUnit>
    {
        void Dispose();
        void Initialize(object inventory);
        void SetInventoryButtonState(bool v);
    }
}
