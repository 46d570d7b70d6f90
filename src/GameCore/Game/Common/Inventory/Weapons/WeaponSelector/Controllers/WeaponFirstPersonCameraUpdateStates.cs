/*
 * Applies first-person layout to a set of weapons in one pass. Selected weapons go to the
 * first-person pivot with hands, animator and the stored viewport aim values. Every other weapon
 * moves to the back point and is hidden, with its animator rebound and then disabled.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using UnityEngine;
using GameCore.Game.Common.Characters.Enums;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
	public class WeaponFirstPersonCameraUpdateStates
	{
		private Vector2 _viewportValues;

		public WeaponFirstPersonCameraUpdateStates(Vector2 viewportValues)
		{
			_viewportValues = viewportValues;
		}

		public void UpdateWeaponsStates(IEnumerable<IWeapon> weapons)
		{
			foreach(var weapon in weapons)
			{
				if(weapon.Selected)
				{
					weapon.SetVisible(true);
					weapon.SetVisibleHands(true);
                    weapon.SetParent(weapon.Owner.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.FirstPersonWeaponPivot.ToString()));
                    weapon.WeaponAnimatorController.SetActive(true);
                    // The viewport point fixed at construction becomes the aim point for
                    // camera-direction shots.
                    weapon.SetViewportShotValues(_viewportValues);
				}
				else
				{
                    weapon.SetParent(weapon.Owner.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.ThirdPersonBackWeaponPoint.ToString()));
                    // Rebind resets the stowed weapon's animator before it is disabled.
                    weapon.WeaponAnimatorController.Rebind();
                    weapon.WeaponAnimatorController.SetActive(false);
                    weapon.SetVisibleHands(false);
                    weapon.SetVisible(false);
				}
			}
		}
	}
}
