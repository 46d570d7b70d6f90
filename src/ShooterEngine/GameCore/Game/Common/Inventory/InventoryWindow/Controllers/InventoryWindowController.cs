/*
 * Builds the inventory window's text from an IInventory and drives the window view through a
 * binder. Show sends the joined item list and then the Show message, and Close sends Hide. The
 * view's close button moves the window state machine to NothingWindow rather than calling Close.
 * Initialize must supply the inventory, and BinderInitialize the binder, before Show runs, because
 * both are used there without checks. Dispose drops the inventory and frees the binder.
 */
using System.Linq;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Controllers
{
    /// <summary>
    /// The inventory window of the local player: when opened it lists what the inventory holds,
    /// a line an item, and its close button leaves it. It also switches the HUD button that opens it.
    /// </summary>
    public class InventoryWindowController : IInventoryWindow, IWindow
    {
        private readonly IHudController _hudController;
        private readonly IWindowFSM<EGameWindowType> _windowFsm;
        private IBinder<EInventoryWindowLogicUnit> _binder;

        public InventoryWindowController(IHudController hudController, IWindowFSM<EGameWindowType> windowFsm)
        {
            _hudController = hudController;
            _windowFsm = windowFsm;
        }

        public IInventory Inventory { get; private set; }

        public void BinderInitialize(IBinder<EInventoryWindowLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EInventoryWindowLogicUnit.CloseButtonPressed, o => _windowFsm.Advance(EGameWindowType.NothingWindow));
        }

        public void Dispose()
        {
            Inventory = null;
            // Dispose may come before any binder was set, hence the null check.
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

        public void Show()
        {
            // Weapons print their ToString, ammo prints its name and quantity, and the other kinds
            // print their keys. Example: one weapon, 30 bullets named B and armor key A give three
            // lines: the weapon text, "B 30" and "A".
            var items = Inventory.Weapons.GetContainsItems().Select(weapon => weapon.ToString())
                .Concat(Inventory.Ammos.GetContainsItems().Select(ammo => $"{ammo.BulletName} {ammo.Data.Quantity}"))
                .Concat(Inventory.Armors.GetContainsItems())
                .Concat(Inventory.Grenades.GetContainsItems())
                .Concat(Inventory.AidKits.GetContainsItems());
            // SetItems goes out before Show, so the text is already filled when the window
            // appears.
            _binder.InvokeEvent(EInventoryWindowLogicUnit.SetItems, string.Join("\n", items));
            _binder.InvokeEvent(EInventoryWindowLogicUnit.Show);
        }

        public void Close()
        {
            _binder.InvokeEvent(EInventoryWindowLogicUnit.Hide);
        }
    }
}
