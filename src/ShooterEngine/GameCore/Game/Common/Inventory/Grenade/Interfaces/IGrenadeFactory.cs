/*
 * Marker interface for a grenade factory; it declares no members.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces
{
	public interface IGrenadeFactory
	{
	}
}
