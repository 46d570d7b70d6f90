using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
    public class WeaponSelectorBuilder : IWeaponSelectorBuilder
    {
        public void Build(object playerCharacter, Transform weaponSelectorParent)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
