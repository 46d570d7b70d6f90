using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Implementations
{
    /// <summary>Holds the binder to its scene view; the view's logic units are still empty, so nothing is sent yet.</summary>
    public class TakeBackpackWindowController : ITakeBackpackWindowController
    {
        private IBinder<ETakeBackpackWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<ETakeBackpackWindowLogicUnit> binder)
        {
            _binder = binder;
        }
    }
}
