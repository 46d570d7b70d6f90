using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
	public class WeaponSelectorBuilder : IWeaponSelectorBuilder
	{
	}
}
