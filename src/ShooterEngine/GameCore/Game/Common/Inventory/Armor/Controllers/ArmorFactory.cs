/*
 * Implements IArmorFactory; the class declares no members of its own.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers
{
	public class ArmorFactory : IArmorFactory
	{
	}
}
