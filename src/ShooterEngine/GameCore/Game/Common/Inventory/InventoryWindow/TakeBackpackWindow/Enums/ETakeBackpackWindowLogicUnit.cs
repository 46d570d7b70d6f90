/*
 * Messages for the take-backpack window; it defines no members.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Enums
{
	public enum ETakeBackpackWindowLogicUnit
	{
	}
}
