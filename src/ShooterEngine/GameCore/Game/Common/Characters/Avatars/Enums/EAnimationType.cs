/*
 * Animator bool parameters; each name must match a parameter in the animator.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums
{
    public enum EAnimationType
    {
        ArmedRifle,
        Die,
        Jump
    }
}
