using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>One weapon of a character: forwards placement and visibility to its view, and is selected while it is the owner's current weapon.</summary>
    public class Weapon : IWeapon, ILogic<EWeaponLogicUnit>
    {
        private readonly string _name;
        private IBinder<EWeaponLogicUnit> _binder;

        public Weapon(string name, ICharacter owner, IWeaponAnimatorController weaponAnimatorController)
        {
            _name = name;
            Owner = owner;
            WeaponAnimatorController = weaponAnimatorController;
            AimBehavior = new OwnerAimBehavior(owner);
        }

        public bool Selected => Owner.WeaponsContainer.CurrentWeapon == this;
        public ICharacter Owner { get; }
        public IWeaponAnimatorController WeaponAnimatorController { get; }
        public IAimBehavior AimBehavior { get; }

        public void BinderInitialize(IBinder<EWeaponLogicUnit> binder)
        {
            _binder = binder;
        }

        public void SetParent(Transform parent) => _binder.InvokeEvent(EWeaponLogicUnit.SetParent, parent);

        public void SetViewportShotValues(Vector2 viewportValues) => _binder.InvokeEvent(EWeaponLogicUnit.SetViewportShotValues, viewportValues);

        public void SetVisible(bool visible) => _binder.InvokeEvent(EWeaponLogicUnit.SetVisible, visible);

        public void SetVisibleHands(bool visible) => _binder.InvokeEvent(EWeaponLogicUnit.SetVisibleHands, visible);

        /// <summary>The weapon key that the weapons container reports on a change.</summary>
        public override string ToString() => _name;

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
