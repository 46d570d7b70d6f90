/*
 * Animation triggers a weapon can fire: jump, reload, shot, aiming and active state, plus rebind.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeaponAnimatorController
    {
        void Jump();
        void Rebind();
        void Reload();
        void SetActive(bool active);
        void SetAiming(bool aiming);
        void Shot();
    }
}
