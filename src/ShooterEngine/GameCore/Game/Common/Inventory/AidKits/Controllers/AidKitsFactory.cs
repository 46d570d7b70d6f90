/*
 * Implements IAidKitsFactory; the class declares no members of its own.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Controllers
{
	public class AidKitsFactory : IAidKitsFactory
	{
	}
}
