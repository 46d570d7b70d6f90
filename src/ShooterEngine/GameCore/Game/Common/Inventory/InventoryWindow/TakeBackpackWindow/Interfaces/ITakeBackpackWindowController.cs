/*
 * Logic side of the take-backpack window, keyed by ETakeBackpackWindowLogicUnit through ILogic,
 * with no members of its own.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Interfaces
{
	public interface ITakeBackpackWindowController : ILogic<ETakeBackpackWindowLogicUnit>
	{
	}
}
