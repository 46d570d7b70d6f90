using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Controllers
{
	public class InventoryWindowController : IInventoryWindow
	{
	}
}
