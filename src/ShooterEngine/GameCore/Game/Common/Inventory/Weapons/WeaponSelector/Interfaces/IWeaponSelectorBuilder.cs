using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces
{
    public interface IWeaponSelectorBuilder
    {
        void Build(object playerCharacter, Transform weaponSelectorParent);
        void Dispose();
    }
}
