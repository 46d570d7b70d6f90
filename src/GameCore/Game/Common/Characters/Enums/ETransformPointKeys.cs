/*
 * Names of the avatar's transform points, each looked up by its string name.
 */
namespace GameCore.Game.Common.Characters.Enums
{
    public enum ETransformPointKeys
    {
        FirstPersonWeaponPivot,
        ThirdPersonWeaponPivot,
        CameraParent,
        ThirdPersonBackWeaponPoint
    }
}
