/*
 * Messages a weapon's animator binder carries, covering shots, jumps, reloads, aiming and
 * activation.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums
{
    public enum EWeaponAnimatorLogicUnit
    {
        Shot,
        Jump,
        Reload,
        SetAiming,
        ResetTriggers,
        Rebind,
        SetActive
    }
}
