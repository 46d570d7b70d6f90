using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
	public class WeaponsContainerBuilder : IWeaponsContainerBuilder
	{
	}
}
