/*
 * Keeps a character's default weapon parented, shown and animated to match the camera mode and
 * whether it is selected. Initialize subscribes to current-weapon changes and camera switches;
 * each such event, like Select, reruns UpdateDefaultWeaponState. Select makes the default weapon
 * current and throws if the character has none. Dispose removes both subscriptions and reads
 * _owner, so Initialize must have run first.
 */
using System;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using GameCore.Game.Common.Characters.Enums;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
	public class WeaponDefaultSelector : IWeaponDefaultSelector, IDisposable
	{
		private readonly ICameraControllerSwitcher _cameraControllerSwitcher;
		private ICharacter _owner;
		private IWeapon _defaultWeapon;

		public WeaponDefaultSelector(ICameraControllerSwitcher cameraControllerSwitcher)
		{
			_cameraControllerSwitcher = cameraControllerSwitcher;
		}

		public void Initialize(ICharacter owner)
		{
			_owner = owner;
			_defaultWeapon = _owner.WeaponsContainer.DefaultWeapon;
			_owner.WeaponsContainer.OnChangeCurrentWeapon += OnChangeCurrentWeapon;
			_cameraControllerSwitcher.OnChangeCamera += OnChangeCameraController;
		}

		public void Select()
		{
			// Read from the container again on each call rather than reusing the value stored by
			// Initialize.
			_defaultWeapon = _owner.WeaponsContainer.DefaultWeapon;
			if (_defaultWeapon == null)
			{
				throw new Exception(string.Format("Error. No default weapon for character {0}", _owner.Nickname));
			}
			_owner.WeaponsContainer.SetCurrentWeapon(_defaultWeapon);
			UpdateDefaultWeaponState();
		}

		private void OnChangeCameraController(ECameraControllerType controllerType)
		{
			UpdateDefaultWeaponState();
		}

		private void OnChangeCurrentWeapon(string weaponKey)
		{
			UpdateDefaultWeaponState();
		}

		private void UpdateDefaultWeaponState()
		{
            // Reads the default weapon from the container directly, not from _defaultWeapon; a
            // character with none has nothing to update.
            IWeapon weapon = _owner.WeaponsContainer.DefaultWeapon;
			if (weapon == null)
			{
				return;
			}
			if (_cameraControllerSwitcher.CurrentType == ECameraControllerType.FirstPerson)
			{
				// In first person, a selected default weapon moves to the first-person pivot with
				// hands and animator on; an unselected one stays on its current parent and stays
				// visible, with hands and animator off.
				if (weapon.Selected)
				{
					weapon.SetParent(weapon.Owner.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.FirstPersonWeaponPivot.ToString()));
				}
				weapon.SetVisible(true);
				weapon.SetVisibleHands(weapon.Selected);
				weapon.WeaponAnimatorController.SetActive(weapon.Selected);
			}
			else
			{
				// In any other camera mode, hands are always hidden and the animator runs only
				// while the weapon is selected.
				if (weapon.Selected)
				{
					weapon.SetParent(weapon.Owner.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.ThirdPersonWeaponPivot.ToString()));
				}
                weapon.WeaponAnimatorController.SetActive(weapon.Selected);
                weapon.SetVisible(true);
				weapon.SetVisibleHands(false);
			}
		}

		public void Dispose()
		{
			// Unsubscribes from both events so they stop calling into this instance.
			_owner.WeaponsContainer.OnChangeCurrentWeapon -= OnChangeCurrentWeapon;
			_cameraControllerSwitcher.OnChangeCamera -= OnChangeCameraController;
		}
	}
}
