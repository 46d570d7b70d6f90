/*
 * Turns weapon animation commands from the binder into Animator calls: triggers for shot, jump and
 * reload, a bool for aiming, and switches for resetting, rebinding and enabling. The shot, jump,
 * reload and aiming handlers do nothing while the animator is inactive or disabled, so those
 * commands are dropped, not queued, while SetActive(false) is in effect.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Views
{
	public class WeaponAnimatorView : MonoBehaviour, IView<EWeaponAnimatorLogicUnit>
	{
		/// <summary>
		/// Assigned in the Inspector; every handler assumes it is set.
		/// </summary>
		[SerializeField]
		private Animator _animator;
		private IBinder<EWeaponAnimatorLogicUnit> _binder;

		public void BinderInitialize(IBinder<EWeaponAnimatorLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.Shot, Shot);
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.Jump, Jump);
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.Reload, Reload);
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.SetAiming, SetAiming);
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.ResetTriggers, ResetTriggers);
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.Rebind, Rebind);
			_binder.AddListenerObject(EWeaponAnimatorLogicUnit.SetActive, SetActive);
			// Binding starts the Draw state right away, so attaching the binder also plays the
			// equip animation.
			_animator.Play("Draw");
		}

		private void SetAiming(object someObject)
		{
			bool value = (bool)someObject;
			if (_animator.isActiveAndEnabled)
			{
				_animator.SetBool("isAiming", value);
			}
		}

		private void Reload(object someObject)
		{
			if (_animator.isActiveAndEnabled)
			{
				// Clearing any pending Shoot first stops a queued shot from firing once the reload
				// starts.
				_animator.ResetTrigger("Shoot");
				_animator.SetTrigger("Reload");
			}
		}

		private void Jump(object someObject)
		{
			if (_animator.isActiveAndEnabled)
			{
				_animator.SetTrigger("Jump");
			}
		}

		private void Shot(object someObject)
		{
			if (_animator.isActiveAndEnabled)
			{
				_animator.SetTrigger("Shoot");
			}
		}

		private void ResetTriggers(object someObject)
		{
			// Not gated on isActiveAndEnabled, so pending triggers are cleared even on a disabled
			// animator.
			_animator.ResetTrigger("Shoot");
			_animator.ResetTrigger("Jump");
			_animator.ResetTrigger("Reload");
		}

		private void Rebind(object someObject)
		{
			_animator.Rebind();
		}

		private void SetActive(object someObject)
		{
			bool value = (bool)someObject;
			// Disabling the component freezes the pose and makes the gated handlers skip their
			// work.
			_animator.enabled = value;
		}

		public void OnDestroy()
		{
			_binder?.Dispose();
		}
	}
}
