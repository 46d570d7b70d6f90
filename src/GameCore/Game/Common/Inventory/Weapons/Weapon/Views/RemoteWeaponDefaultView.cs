/*
 * Shows a remote player's default weapon. It follows visibility, hands and parent commands from
 * the binder, and spawns blood or ground hit effects from the pool at the world positions it
 * receives. It fires no bullets itself, and it orients every effect along the muzzle's right axis.
 * The pool wrapper from SetDependeces is needed both for spawning effects and for disposal.
 */
using Engine.LBV.Interfaces;
using GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Views
{
	public class RemoteWeaponDefaultView : MonoBehaviour, IView<EWeaponLogicUnit>
	{
		/// <summary>
		/// Pool keys passed to IPoolWrapper.Spawn for the two hit effects.
		/// </summary>
		private const string BloodFxName = "BloodFX";
		private const string GroundFxName = "GroundFX";
		public Transform SpawnBulletPoint;
		private IBinder<EWeaponLogicUnit> _binder;
		private IPoolWrapper _poolWrapper;
		private Quaternion _originalRotation;
		private GameObject _hands;

		private void Awake()
		{
			WeaponPoints weaponPoints = GetComponent<WeaponPoints>();
			SpawnBulletPoint = weaponPoints.GetSpawnBulletTransform();
			_hands = weaponPoints.GetHands();
		}

		public void BinderInitialize(IBinder<EWeaponLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EWeaponLogicUnit.SetVisible, SetVisible);
			_binder.AddListenerObject(EWeaponLogicUnit.SetVisibleHands, SetVisibleHands);
			_binder.AddListenerObject(EWeaponLogicUnit.SetParent, SetParent);
			// The hit-effect listeners take a world position rather than an object payload.
			_binder.AddListenerVector3(EWeaponLogicUnit.ShowBloodFx, ShowBloodFx);
			_binder.AddListenerVector3(EWeaponLogicUnit.ShowGroundFx, ShowGroundFx);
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
			// Moves to the parent's origin with zero local rotation, taking the pivot's pose.
			transform.SetParent(parent);
			transform.position = parent.position;
			transform.localRotation = Quaternion.Euler(Vector3.zero);
		}

		private void ShowBloodFx(Vector3 position)
		{
			// The effect faces along the muzzle's right vector, whatever surface was hit, and is
			// spawned with a null parent argument.
			_poolWrapper.Spawn(BloodFxName, position, Quaternion.LookRotation(SpawnBulletPoint.right), null);
		}

		private void ShowGroundFx(Vector3 position)
		{
			_poolWrapper.Spawn(GroundFxName, position, Quaternion.LookRotation(SpawnBulletPoint.right), null);
		}

		private void Dispose(object someObject)
		{
			// Releases the binder's subscriptions before handing the object back to the pool.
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
