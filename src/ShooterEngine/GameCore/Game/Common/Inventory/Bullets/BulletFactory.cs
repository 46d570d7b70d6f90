/*
 * Bullets are taken from the pool and filled from a WeaponData row before they are handed back. A
 * bullet does not move until the caller runs InitializationView with a start point and a
 * direction. Every bullet this factory makes shares the same pool, character storage and parent
 * lookup.
 */
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Bullets
{
	/// <summary>Spawns a bullet from the pool under the scene's bullets parent, loaded with the weapon's damage and range and the shooter's id.</summary>
	public class BulletFactory : IBulletFactory
	{
		private const string BulletPrefabName = "Bullet";
		private const string BulletsParentName = "_BulletsParent";

		private readonly IPoolWrapper _poolWrapper;
		private readonly ICharactersStorage _charactersStorage;
		private readonly IGameObjectParentStorage _gameObjectParentStorage;

		public BulletFactory(IPoolWrapper poolWrapper, ICharactersStorage charactersStorage, IGameObjectParentStorage gameObjectParentStorage)
		{
			_poolWrapper = poolWrapper;
			_charactersStorage = charactersStorage;
			_gameObjectParentStorage = gameObjectParentStorage;
		}

		public IBullet CreateBullet(WeaponData weaponData, int ownerId, Vector3 dispersion)
		{
			// The bullet spawns at the origin with no rotation, and InitializationView later sets
			// its real position and heading. GetComponent<Bullet> needs the pooled prefab to carry
			// the Bullet script.
			var bullet = _poolWrapper.Spawn(BulletPrefabName, Vector3.zero, Quaternion.identity, _gameObjectParentStorage.GetGameObject(BulletsParentName).transform).GetComponent<Bullet>();
			// This must run before InitializationView, because it caches the Rigidbody and
			// Collider that InitializationView uses. Running it again when a pooled bullet is
			// reused also restores the full weapon Range, which a previous flight used up.
			bullet.Initialize(_poolWrapper, _charactersStorage, weaponData.Range, weaponData.Id);
			bullet.Damage = weaponData.Damage;
			bullet.OwnerId = ownerId;
			bullet.Dispersion = dispersion;
			return bullet;
		}
	}
}
