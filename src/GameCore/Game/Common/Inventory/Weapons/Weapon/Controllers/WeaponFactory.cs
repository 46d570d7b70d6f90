using System;
using Engine.LBV.Controllers;
using Engine.LBV.Interfaces;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>Spawns a weapon's prefab from the pool and binds the weapon and its animator to the prefab's views.</summary>
    public class WeaponFactory : IWeaponFactory
    {
        private readonly IPoolWrapper _poolWrapper;

        public WeaponFactory(IPoolWrapper poolWrapper)
        {
            _poolWrapper = poolWrapper;
        }

        public IWeapon CreateWeapon(string weaponName, ICharacter owner)
        {
            GameObject weaponObject = _poolWrapper.Spawn(weaponName, Vector3.zero, Quaternion.identity);

            if (weaponObject == null)
                throw new Exception($"Error. GameObject for weapon {weaponName} is null.");

            var weaponAnimatorController = new WeaponAnimatorController();
            weaponAnimatorController.Bind(weaponObject.GetComponentInChildren<WeaponAnimatorView>());

            var weapon = new Weapon(weaponName, owner, weaponAnimatorController);
            weapon.Bind(weaponObject.GetComponent<IView<EWeaponLogicUnit>>());
            return weapon;
        }
    }
}
