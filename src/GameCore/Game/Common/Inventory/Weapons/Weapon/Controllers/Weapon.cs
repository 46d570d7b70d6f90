using System.Collections.Generic;
using System.Linq;
using Engine.LBV.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>
    /// One weapon of a character: forwards placement and visibility to its view, and is selected while
    /// it is the owner's current weapon. It comes with a full magazine; a shot takes a bullet from it,
    /// no faster than the weapon's cooldown, and reloading fills it from the owner's ammo of the
    /// weapon's bullet. A weapon without bullets, the fists, needs no ammo.
    /// </summary>
    public class Weapon : IWeapon, ILogic<EWeaponLogicUnit>
    {
        private readonly IBulletFactory _bulletFactory;
        private IBinder<EWeaponLogicUnit> _binder;
        private float _nextShotTime;

        public Weapon(WeaponData data, ICharacter owner, IWeaponAnimatorController weaponAnimatorController, IBulletFactory bulletFactory)
        {
            Data = data;
            Owner = owner;
            WeaponAnimatorController = weaponAnimatorController;
            _bulletFactory = bulletFactory;
            AimBehavior = new OwnerAimBehavior(owner);
            Magazine = data.Magazine;
        }

        public bool Selected => Owner.WeaponsContainer.CurrentWeapon == this;
        public ICharacter Owner { get; }
        public IWeaponAnimatorController WeaponAnimatorController { get; }
        public IAimBehavior AimBehavior { get; }
        public WeaponData Data { get; }
        public int Magazine { get; private set; }
        public int Stock => Ammo.Sum(ammo => ammo.Data.Quantity);
        private bool NeedsAmmo => !string.IsNullOrEmpty(Data.BulletName);
        private IEnumerable<IAmmo> Ammo => Owner.Inventory?.Ammos.GetContainsItems().Where(ammo => ammo.BulletName == Data.BulletName) ?? Enumerable.Empty<IAmmo>();

        public void BinderInitialize(IBinder<EWeaponLogicUnit> binder)
        {
            _binder = binder;
        }

        /// <summary>
        /// Fires a bullet with the weapon's damage and the owner's id, strayed at random by up to the
        /// given degrees: along the local player's camera in first person, along the muzzle otherwise.
        /// False when the cooldown runs or the magazine is empty.
        /// </summary>
        public bool Shot(float dispersion)
        {
            if (Time.time < _nextShotTime || NeedsAmmo && Magazine == 0)
                return false;

            _nextShotTime = Time.time + Data.Cooldown;
            if (NeedsAmmo)
                Magazine--;
            var bullet = _bulletFactory.CreateBullet(Data, Owner.Id, Random.insideUnitSphere * Mathf.Tan(dispersion * Mathf.Deg2Rad));
            var toCamera = Owner is IPlayer player && player.IsLocal && player.CameraControllerType == ECameraControllerType.FirstPerson;
            _binder.InvokeEvent(toCamera ? EWeaponLogicUnit.ShotToCameraDirection : EWeaponLogicUnit.ShotToWeaponDirection, bullet);
            WeaponAnimatorController.Shot();
            return true;
        }

        /// <summary>Fills the magazine from the owner's ammo; nothing happens when it is full or there is no ammo.</summary>
        public void Reload()
        {
            var loaded = Magazine;
            foreach (var ammo in Ammo)
            {
                var taken = Mathf.Min(Data.Magazine - Magazine, ammo.Data.Quantity);
                ammo.Data.ChangeQuantity(-taken);
                Magazine += taken;
            }

            if (Magazine == loaded)
                return;
            _binder.InvokeEvent(EWeaponLogicUnit.Reload);
            WeaponAnimatorController.Reload();
        }

        public void SetLookAtPosition(Vector3 position) => _binder.InvokeEvent(EWeaponLogicUnit.SetLookAtPosition, position);

        public void SetParent(Transform parent) => _binder.InvokeEvent(EWeaponLogicUnit.SetParent, parent);

        /// <summary>Lets the view tell the other clients of this weapon's shots and reloads.</summary>
        public void SetRpcController(INetworkRPCController rpcController) => _binder.InvokeEvent(EWeaponLogicUnit.SetRpcController, rpcController);

        public void SetViewportShotValues(Vector2 viewportValues) => _binder.InvokeEvent(EWeaponLogicUnit.SetViewportShotValues, viewportValues);

        public void SetVisible(bool visible) => _binder.InvokeEvent(EWeaponLogicUnit.SetVisible, visible);

        public void SetVisibleHands(bool visible) => _binder.InvokeEvent(EWeaponLogicUnit.SetVisibleHands, visible);

        /// <summary>The weapon key that the weapons container reports on a change.</summary>
        public override string ToString() => Data.Key;

        private class OwnerAimBehavior : IAimBehavior
        {
            private readonly ICharacter _owner;

            public OwnerAimBehavior(ICharacter owner)
            {
                _owner = owner;
            }

            public void StopAim() => _owner.WeaponsContainer.SetAimState(false);
        }
    }
}
