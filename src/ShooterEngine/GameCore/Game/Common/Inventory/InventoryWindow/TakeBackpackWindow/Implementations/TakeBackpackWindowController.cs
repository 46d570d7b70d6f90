using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Implementations
{
    public class TakeBackpackWindowController : ITakeBackpackWindowController
    {
        public void BinderInitialize(IBinder<ETakeBackpackWindowLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }
    }
}
