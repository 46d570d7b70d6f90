/*
 * Describes a weapon held by a character: read-only selection state, owner, animator controller,
 * aim behavior, data and integer Magazine and Stock counts, plus calls to reload, aim at a point,
 * re-parent, show or hide it and its hands, and fire.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeapon
    {
        bool Selected { get; }
        ICharacter Owner { get; }
        IWeaponAnimatorController WeaponAnimatorController { get; }
        IAimBehavior AimBehavior { get; }
        WeaponData Data { get; }
        int Magazine { get; }
        int Stock { get; }

        void Reload();
        void SetLookAtPosition(Vector3 position);
        void SetParent(Transform parent);
        void SetViewportShotValues(Vector2 viewportValues);
        void SetVisible(bool visible);
        void SetVisibleHands(bool visible);
        /// <summary>
        /// Takes a dispersion value and returns a bool; what the result means is left to each
        /// implementation.
        /// </summary>
        bool Shot(float dispersion);
    }
}
