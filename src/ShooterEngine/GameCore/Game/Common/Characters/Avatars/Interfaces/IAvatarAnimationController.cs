/*
 * Per-frame animator driver for an avatar that also reacts to weapon changes, sets animation bools
 * and can pause move-direction updates.
 */
using Engine.Extensions.Unity.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    public interface IAvatarAnimationController : IUpdatable
    {
        void OnWeaponChange();
        void SetAnimationState(EAnimationType die, bool v);
        void SetMoveDirectionUpdateState(bool v);
    }
}
