/*
 * Replays shots of a remote player's weapon. NetworkShot receives a NetworkShotData carrying a
 * bullet plus the origin, direction and time of a shot, starts that bullet's view from those
 * values, and then flashes the muzzle if a ShotFlashHolder exists. The other handlers mirror the
 * local view's handling of visibility, hands and parenting. Dispose unsubscribes through the
 * binder and returns the object to the pool given in SetDependeces.
 */
using Engine.LBV.Interfaces;
using GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Data;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Views
{
	public class RemoteWeaponView : MonoBehaviour, IView<EWeaponLogicUnit>
	{
		public Transform SpawnBulletPoint;
		private IBinder<EWeaponLogicUnit> _binder;
		private Quaternion _originalRotation;
		private ShotFlashHolder _shotFlashHolder;
		private float _shotFlashTimer;
		private IPoolWrapper _poolWrapper;
		private GameObject _hands;

		private void Awake()
		{
			WeaponPoints weaponPoints = GetComponent<WeaponPoints>();
			SpawnBulletPoint = weaponPoints.GetSpawnBulletTransform();
			_hands = weaponPoints.GetHands();
			// ShotFlashHolder is optional; when it is absent GetComponent yields null and
			// NetworkShot skips the flash.
			_shotFlashHolder = GetComponent<ShotFlashHolder>();
		}

		public void BinderInitialize(IBinder<EWeaponLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EWeaponLogicUnit.NetworkShot, NetworkShot);
			_binder.AddListenerObject(EWeaponLogicUnit.SetVisible, SetVisible);
			_binder.AddListenerObject(EWeaponLogicUnit.SetVisibleHands, SetVisibleHands);
			_binder.AddListenerObject(EWeaponLogicUnit.SetParent, SetParent);
			_binder.AddListenerObject(EWeaponLogicUnit.Dispose, Dispose);
		}

		public void SetDependeces(IPoolWrapper poolWrapper)
		{
			_poolWrapper = poolWrapper;
		}

		private void SetVisible(object someObject)
		{
			gameObject.SetActive((bool)someObject);
		}

		private void SetVisibleHands(object someObject)
		{
			bool value = (bool)someObject;
			_hands.SetActive(value);
		}

		private void SetParent(object someObject)
		{
			Transform parent = (Transform)someObject;
			// Snaps to the parent's origin and clears local rotation, so the model takes the
			// pivot's pose exactly.
			transform.SetParent(parent);
			transform.position = parent.position;
			transform.localRotation = Quaternion.Euler(Vector3.zero);
		}

		private void NetworkShot(object someObject)
		{
			NetworkShotData networkShotData = (NetworkShotData)someObject;
			// Uses the position and time carried in the data, not this model's muzzle, so the
			// bullet starts where the shot was reported regardless of where this model stands.
			networkShotData.Bullet.InitializationView(networkShotData.Position, networkShotData.Direction, networkShotData.ShotTime);
			if (_shotFlashHolder == null)
			{
				return;
			}
			_shotFlashHolder.ShotFlashStart();
		}

		private void Dispose(object someObject)
		{
			// Binder disposal comes before the despawn, so a pooled object keeps no listeners from
			// its previous use.
			_binder?.Dispose();
			_poolWrapper.Despawn(gameObject);
		}

		public void OnDestroy()
		{
			_binder?.Dispose();
		}

		private void OnApplicationQuit()
		{
			_binder?.Dispose();
		}
	}
}
