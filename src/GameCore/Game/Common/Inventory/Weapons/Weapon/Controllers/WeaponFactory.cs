using System;
using Engine.LBV.Controllers;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>
    /// Spawns a weapon's prefab from the pool and binds the weapon, with its row of the weapons table,
    /// and its animator to the prefab's views. The model itself turns to aim, and a player's weapon
    /// tells the other clients of its shots through the player's remote calls.
    /// </summary>
    public class WeaponFactory : IWeaponFactory
    {
        private readonly IPoolWrapper _poolWrapper;
        private readonly IWeaponDataProvider _weaponDataProvider;
        private readonly IBulletFactory _bulletFactory;

        public WeaponFactory(IPoolWrapper poolWrapper, IWeaponDataProvider weaponDataProvider, IBulletFactory bulletFactory)
        {
            _poolWrapper = poolWrapper;
            _weaponDataProvider = weaponDataProvider;
            _bulletFactory = bulletFactory;
        }

        public IWeapon CreateWeapon(string weaponName, ICharacter owner)
        {
            GameObject weaponObject = _poolWrapper.Spawn(weaponName, Vector3.zero, Quaternion.identity);

            if (weaponObject == null)
                throw new Exception($"Error. GameObject for weapon {weaponName} is null.");

            var weaponAnimatorController = new WeaponAnimatorController();
            weaponAnimatorController.Bind(weaponObject.GetComponentInChildren<WeaponAnimatorView>());

            var view = weaponObject.GetComponent<LocalWeaponView>();
            view.SetDependeces(_poolWrapper);
            view.SetRotateObject(weaponObject.transform);

            var weapon = new Weapon(_weaponDataProvider.GetWeaponData(weaponName), owner, weaponAnimatorController, _bulletFactory);
            weapon.Bind(view);
            if (owner is IPlayer player)
                weapon.SetRpcController(player.NetworkContainer?.NetworkRpcController);
            return weapon;
        }
    }
}
