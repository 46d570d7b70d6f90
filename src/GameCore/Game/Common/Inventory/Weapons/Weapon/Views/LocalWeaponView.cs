/*
 * Drives the locally controlled player's weapon model. A binder sends commands keyed by
 * EWeaponLogicUnit, and each registered handler changes visibility, parenting, hand material or
 * aim, or fires a bullet. A shot either flies straight along the muzzle, or aims at whatever lies
 * under a viewport point of the main camera and is also broadcast to other clients by RPC. Awake
 * caches the muzzle, hands and flash holder that the handlers use. The RPC controller, viewport
 * values, pool wrapper and rotate object arrive separately and are read later by shots, reloads,
 * aiming and disposal.
 */
using Engine.LBV.Interfaces;
using GameCore.Game.Common.Inventory.Weapons.Components;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.General.Pool.Interfaces;
using Unity.Components;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Views
{
	public class LocalWeaponView : MonoBehaviour, IView<EWeaponLogicUnit>
	{
		private const string RpcOnPlayerReloadName = "OnPlayerReload";
		private const string RpcOnWeaponShotName = "OnWeaponShot";
		/// <summary>
		/// Raycasts in ShotToCameraDirection test every layer except this one.
		/// </summary>
		private const string LayerToIgnoreName = "Invisible Obstacle";
		/// <summary>
		/// Pitch limits in degrees handed to the TransformRotator built in SetRotateObject.
		/// </summary>
		public const float MinYAngle = -30f;
		public const float MaxYAngle = 15f;
		/// <summary>
		/// If the direction from the muzzle to the camera's hit point is more than this many
		/// degrees off the muzzle's forward, the shot falls back to the muzzle's forward.
		/// </summary>
		private const float MaxAngleBetweenWeaponAndCamera = 35f;
		public Transform SpawnBulletPoint;
		/// <summary>
		/// Distance along the camera ray used as the aim point when the raycast hits nothing.
		/// </summary>
		public float MaxDistanceToTarget = 10000f;
		/// <summary>
		/// Viewport coordinates of the aim point; until SetViewportShotValues arrives it stays
		/// (0,0), the bottom-left corner of the viewport.
		/// </summary>
		private Vector2 _viewportToShot;
		private GameObject _hands;
		private Transform _rotateTransform;
		private TransformRotator _transformRotator;
		private INetworkRPCController _rpcController;
		private IPoolWrapper _poolWrapper;
		private ShotFlashHolder _shotFlashHolder;
		private SkinnedMeshRenderer _handsMeshRenderer;
		private IBinder<EWeaponLogicUnit> _binder;

		private void Awake()
		{
			// WeaponPoints on the same object supplies the muzzle and hands; the hands'
			// SkinnedMeshRenderer is cached for SetHandsMaterial.
			WeaponPoints weaponPoints = GetComponent<WeaponPoints>();
			SpawnBulletPoint = weaponPoints.GetSpawnBulletTransform();
			_hands = weaponPoints.GetHands();
			_shotFlashHolder = GetComponent<ShotFlashHolder>();
			_handsMeshRenderer = _hands.GetComponent<SkinnedMeshRenderer>();
		}

		public void BinderInitialize(IBinder<EWeaponLogicUnit> binder)
		{
			_binder = binder;
			// Object listeners get an untyped payload that each handler casts itself, so the
			// sender must pass what that handler expects: bool, Transform, Material, IBullet or
			// INetworkRPCController.
			_binder.AddListenerObject(EWeaponLogicUnit.Reload, Reload);
			_binder.AddListenerObject(EWeaponLogicUnit.SetHandsMaterial, SetHandsMaterial);
			_binder.AddListenerObject(EWeaponLogicUnit.SetParent, SetParent);
			_binder.AddListenerObject(EWeaponLogicUnit.SetRpcController, SetNetworkRPCController);
			_binder.AddListenerObject(EWeaponLogicUnit.SetVisible, SetVisible);
			_binder.AddListenerObject(EWeaponLogicUnit.SetVisibleHands, SetVisibleHands);
			_binder.AddListenerObject(EWeaponLogicUnit.ShotToCameraDirection, ShotToCameraDirection);
			_binder.AddListenerObject(EWeaponLogicUnit.ShotToWeaponDirection, ShotToWeaponDirection);
			_binder.AddListenerObject(EWeaponLogicUnit.Dispose, Dispose);

			_binder.AddListenerVector2(EWeaponLogicUnit.SetViewportShotValues, SetViewportValues);
			_binder.AddListenerVector3(EWeaponLogicUnit.SetLookAtPosition, SetLookAtPosition);
		}

		private void Reload(object someObject)
		{
			// Reload only notifies other clients and plays nothing locally; before
			// SetRpcController arrives it does nothing at all.
			if (_rpcController == null)
			{
				return;
			}
			_rpcController.RPC(RpcOnPlayerReloadName, ERPCTargets.Others);
		}

		private void SetVisibleHands(object someObject)
		{
			bool value = (bool)someObject;
			_hands.SetActive(value);
		}

		private void SetHandsMaterial(object someObject)
		{
			var material = someObject as Material;
			_handsMeshRenderer.material = material;
		}

		public void SetDependeces(IPoolWrapper poolWrapper)
		{
			_poolWrapper = poolWrapper;
		}

		private void SetNetworkRPCController(object someObject)
		{
			_rpcController = (INetworkRPCController)someObject;
		}

		private void SetVisible(object someObject)
		{
			gameObject.SetActive((bool)someObject);
		}

		private void SetLookAtPosition(Vector3 position)
		{
			// Points both the muzzle and the rotate transform at the target, then lets the rotator
			// refresh its angles; SetRotateObject must have run first, or _rotateTransform is
			// null.
			SpawnBulletPoint.LookAt(position);
			_rotateTransform.LookAt(position);
			_transformRotator.UpdateAngles();
		}

		private void LerpLookAt(Transform targetTransform, Vector3 position, float speed)
		{
			var targetPosition = position - targetTransform.position;
			var rotation = Quaternion.LookRotation(targetTransform.forward, targetPosition);
			targetTransform.rotation = Quaternion.Lerp(targetTransform.rotation, rotation, Time.deltaTime * speed);
		}

		public void SetRotateObject(Transform rotateTransform)
		{
			_rotateTransform = rotateTransform;
			// Wraps the given transform in a rotator about -Vector3.right, clamped between
			// MinYAngle and MaxYAngle.
			_transformRotator = new TransformRotator(rotateTransform, -Vector3.right, true);
			_transformRotator.SetClamp(MinYAngle, MaxYAngle);
		}

		private void SetParent(object someObject)
		{
			Transform parent = (Transform)someObject;
			transform.SetParent(parent);
			// Snaps to the parent's origin and zeroes local rotation, so the weapon takes the
			// pivot's pose exactly; local scale is left unchanged.
			transform.position = parent.position;
			transform.localRotation = Quaternion.Euler(Vector3.zero);
		}

		private void SetViewportValues(Vector2 values)
		{
			_viewportToShot = values;
		}

		private void ShotToWeaponDirection(object someObject)
		{
			var bullet = (IBullet)someObject;
			// Dispersion is added to the unit forward vector and the sum is not normalized here;
			// for example, forward (0,0,1) plus (0.05,0,0) tilts the shot by about 2.9 degrees.
			// Unlike a camera-direction shot, no RPC is sent.
			var dispersionDirection = SpawnBulletPoint.forward + bullet.Dispersion;
			bullet.InitializationView(SpawnBulletPoint.position, dispersionDirection, PhotonNetwork.time);
			if (_shotFlashHolder == null)
			{
				return;
			}
			_shotFlashHolder.ShotFlashStart();
		}

		private void ShotToCameraDirection(object someObject)
		{
			// The ray keeps the viewport point's direction, but its origin moves to one unit in
			// front of the camera, so colliders within that first unit are not hit.
			Ray cameraRay = Camera.main.ViewportPointToRay(new Vector3(_viewportToShot.x, _viewportToShot.y, 0f));
			cameraRay.origin = Camera.main.transform.position + Camera.main.transform.forward;
			RaycastHit maxDistanceRayHit;
			int layerMask = ~(1 << LayerMask.NameToLayer(LayerToIgnoreName));
			Vector3 directionToShot;
			if (Physics.Raycast(cameraRay, out maxDistanceRayHit, Mathf.Infinity, layerMask))
			{
				// Aims from the muzzle, not the camera. With the muzzle at the origin facing
				// (0,0,1) and a hit at (10,0,10), the angle is 45 degrees, which exceeds 35, so
				// the muzzle's forward is used instead.
				directionToShot = (maxDistanceRayHit.point - SpawnBulletPoint.position).normalized;
				if (Vector3.Angle(SpawnBulletPoint.forward, directionToShot) > MaxAngleBetweenWeaponAndCamera)
				{
					directionToShot = SpawnBulletPoint.forward;
				}
			}
			else
			{
				// Nothing was hit, so the shot aims at the point MaxDistanceToTarget units along
				// the camera ray, with no angle check.
				directionToShot = (cameraRay.GetPoint(MaxDistanceToTarget) - SpawnBulletPoint.position).normalized;
			}

			var bullet = (IBullet)someObject;
			// Spread is added after the angle check, so the direction sent by RPC already includes
			// it and matches the local bullet.
			directionToShot += bullet.Dispersion;
			if (_rpcController != null)
			{
				// Other clients receive the same origin, direction and PhotonNetwork.time that the
				// local bullet is initialized with below.
				_rpcController.RPC(RpcOnWeaponShotName, ERPCTargets.Others, SpawnBulletPoint.position, directionToShot, PhotonNetwork.time);
			}

			if (_shotFlashHolder != null)
			{
				_shotFlashHolder.ShotFlashStart();
			}
			bullet.InitializationView(SpawnBulletPoint.position, directionToShot, PhotonNetwork.time);
		}

		private void Dispose(object someObject)
		{
			// Unsubscribes through the binder, then returns the object to the pool; SetDependeces
			// must have supplied the pool wrapper before this runs.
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
