using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
	public class WeaponFactory : IWeaponFactory
	{
	}
}
