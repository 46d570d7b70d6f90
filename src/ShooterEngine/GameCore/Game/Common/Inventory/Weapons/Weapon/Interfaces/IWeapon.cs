using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeapon
    {
        bool Selected { get; set; }
        object Owner { get; set; }
        object WeaponAnimatorController { get; set; }

        void SetParent(object value);
        void SetViewportShotValues(Vector2 viewportValues);
        void SetVisible(bool v);
        void SetVisibleHands(bool selected);
    }
}
