/*
 * Makes a bullet carrying a weapon's data, the shooter's id and a dispersion.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces
{
	public interface IBulletFactory
	{
		IBullet CreateBullet(WeaponData weaponData, int ownerId, Vector3 dispersion);
	}
}
