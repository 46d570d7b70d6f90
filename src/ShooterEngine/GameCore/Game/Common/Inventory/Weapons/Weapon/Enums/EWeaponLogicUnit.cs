/*
 * Messages a weapon's binder carries between its logic and its view, covering shots, visibility,
 * parenting, hit effects, reloads, hand material and aiming data.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums
{
    public enum EWeaponLogicUnit
    {
        NetworkShot,
        SetVisible,
        SetVisibleHands,
        SetParent,
        Dispose,
        ShowBloodFx,
        ShowGroundFx,
        Reload,
        SetHandsMaterial,
        SetRpcController,
        ShotToCameraDirection,
        ShotToWeaponDirection,
        SetViewportShotValues,
        SetLookAtPosition
    }
}
