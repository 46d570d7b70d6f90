using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Controllers
{
    /// <summary>
    /// Holds the local player's inventory for the inventory window and switches the HUD button
    /// that opens it. The window view has no logic units yet, so its contents are not drawn.
    /// </summary>
    public class InventoryWindowController : IInventoryWindow
    {
        private readonly IHudController _hudController;
        private IBinder<EInventoryWindowLogicUnit> _binder;

        public InventoryWindowController(IHudController hudController)
        {
            _hudController = hudController;
        }

        public IInventory Inventory { get; private set; }

        public void BinderInitialize(IBinder<EInventoryWindowLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Dispose()
        {
            Inventory = null;
            _binder?.Dispose();
        }

        public void Initialize(IInventory inventory)
        {
            Inventory = inventory;
        }

        public void SetInventoryButtonState(bool state)
        {
            _hudController.SetElementState(EHudControllerElement.InventoryButton, state);
        }
    }
}
