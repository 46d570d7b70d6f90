/*
 * Each method raises one event on the binder, passing the bool for SetActive and SetAiming. Every
 * call dereferences _binder, so BinderInitialize must run before any other call or a
 * NullReferenceException follows.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>Drives the weapon's animator view.</summary>
    public class WeaponAnimatorController : IWeaponAnimatorController, ILogic<EWeaponAnimatorLogicUnit>
    {
        private IBinder<EWeaponAnimatorLogicUnit> _binder;

        /// <summary>
        /// Stores the binder that every later call uses.
        /// </summary>
        public void BinderInitialize(IBinder<EWeaponAnimatorLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Jump() => _binder.InvokeEvent(EWeaponAnimatorLogicUnit.Jump);

        public void Rebind() => _binder.InvokeEvent(EWeaponAnimatorLogicUnit.Rebind);

        public void Reload() => _binder.InvokeEvent(EWeaponAnimatorLogicUnit.Reload);

        public void SetActive(bool active) => _binder.InvokeEvent(EWeaponAnimatorLogicUnit.SetActive, active);

        public void SetAiming(bool aiming) => _binder.InvokeEvent(EWeaponAnimatorLogicUnit.SetAiming, aiming);

        public void Shot() => _binder.InvokeEvent(EWeaponAnimatorLogicUnit.Shot);
    }
}
