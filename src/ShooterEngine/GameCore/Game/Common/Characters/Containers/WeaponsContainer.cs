/*
 * Tracks which weapon a character holds and whether it aims, telling listeners of changes. The
 * default weapon also becomes the current one when none is held yet.
 */
using System;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers
{
	public class WeaponsContainer : IWeaponsContainer
	{
		public event Action<bool> OnChangeAimState;
		public event Action<string> OnChangeCurrentWeapon;

		public ICharacter Owner { get; private set; }
		public IWeapon CurrentWeapon { get; private set; }
		public IWeapon DefaultWeapon { get; private set; }
		public bool IsAiming { get; private set; }

		public void SetOwner(ICharacter owner)
		{
			Owner = owner;
		}

		public void SetDefaultWeapon(IWeapon weapon)
		{
			DefaultWeapon = weapon;
			// Only fills an empty hand, so setting a default never replaces a weapon already held.
			if (CurrentWeapon == null)
				SetCurrentWeapon(weapon);
		}

		public void SetCurrentWeapon(IWeapon weapon)
		{
			CurrentWeapon = weapon;
			// Listeners get the weapon's ToString text, or null when the hand is emptied.
			OnChangeCurrentWeapon?.Invoke(weapon?.ToString());
		}

		/// <summary>Tells the listeners only of a change, so stopping an aim that never started changes nothing.</summary>
		public void SetAimState(bool state)
		{
			if (state == IsAiming)
				return;
			IsAiming = state;
			OnChangeAimState?.Invoke(state);
		}

		public void SetWeaponsVisibleState(bool visible)
		{
			DefaultWeapon?.SetVisible(visible);
			// When the held weapon is the default one, it is toggled only once.
			if (CurrentWeapon != DefaultWeapon)
				CurrentWeapon?.SetVisible(visible);
		}

		public void Dispose()
		{
			OnChangeAimState = null;
			OnChangeCurrentWeapon = null;
		}
	}
}
