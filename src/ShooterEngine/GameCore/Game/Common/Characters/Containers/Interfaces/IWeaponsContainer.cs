using System;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces
{
    /// <summary>A character's weapons: the default one and the one in hand.</summary>
    public interface IWeaponsContainer
    {
        event Action<bool> OnChangeAimState;
        /// <summary>Raised with the weapon key when the weapon in hand changes.</summary>
        event Action<string> OnChangeCurrentWeapon;

        IWeapon CurrentWeapon { get; }
        IWeapon DefaultWeapon { get; }
        bool IsAiming { get; }

        void Dispose();
        void SetAimState(bool state);
        void SetCurrentWeapon(IWeapon weapon);
        void SetDefaultWeapon(IWeapon weapon);
        void SetOwner(ICharacter owner);
        void SetWeaponsVisibleState(bool visible);
    }
}
