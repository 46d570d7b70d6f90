namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Interfaces
{
	public interface ITakeBackpackWindowController
	{
	}
}
