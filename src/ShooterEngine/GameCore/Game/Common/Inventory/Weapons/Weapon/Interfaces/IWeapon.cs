using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeapon
    {
        bool Selected { get; }
        ICharacter Owner { get; }
        IWeaponAnimatorController WeaponAnimatorController { get; }
        IAimBehavior AimBehavior { get; }

        void SetParent(Transform parent);
        void SetViewportShotValues(Vector2 viewportValues);
        void SetVisible(bool visible);
        void SetVisibleHands(bool visible);
    }
}
