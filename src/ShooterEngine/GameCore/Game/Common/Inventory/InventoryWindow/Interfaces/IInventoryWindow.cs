namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces
{
	public interface IInventoryWindow
	{
	}
}
