/*
 * Implements IGrenadeFactory; the class declares no members of its own.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Controllers
{
	public class GrenadeFactory : IGrenadeFactory
	{
	}
}
