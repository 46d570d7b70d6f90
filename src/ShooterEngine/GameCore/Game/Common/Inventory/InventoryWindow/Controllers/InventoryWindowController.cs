using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Controllers
{
    public class InventoryWindowController : IInventoryWindow
    {
        public void BinderInitialize(IBinder<EInventoryWindowLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(object inventory)
        {
            throw new System.NotImplementedException();
        }

        public void SetInventoryButtonState(bool v)
        {
            throw new System.NotImplementedException();
        }
    }
}
