/*
 * Messages between the inventory window's logic and its view.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums
{
	public enum EInventoryWindowLogicUnit
	{
		SetItems,
		Show,
		Hide,
		CloseButtonPressed
	}
}
