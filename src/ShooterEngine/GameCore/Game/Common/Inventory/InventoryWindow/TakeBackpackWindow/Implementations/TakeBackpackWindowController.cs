using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Implementations
{
	public class TakeBackpackWindowController : ITakeBackpackWindowController
	{
	}
}
