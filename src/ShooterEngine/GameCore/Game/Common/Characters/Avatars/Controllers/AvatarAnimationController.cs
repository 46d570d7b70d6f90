/*
 * Reads the character model and weapons container it was built with and writes to an Animator;
 * AvatarController.InputMoveAxis stores the input axis in the model, and this class passes it on
 * to the animator.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers
{
    /// <summary>
    /// Drives the avatar's animator: one bool parameter per animation type, the move direction each
    /// frame while that is switched on, and the armed pose whenever the weapon changes.
    /// </summary>
    public class AvatarAnimationController : IAvatarAnimationController
    {
        /// <summary>
        /// Animator float parameter names; the animator must define both, X for sideways and Y for
        /// forward input as InputMoveAxis sets them.
        /// </summary>
        public const string MoveXParameter = "MoveX";
        public const string MoveYParameter = "MoveY";

        private readonly Animator _animator;
        private readonly ICharacterModel _model;
        private readonly IWeaponsContainer _weaponsContainer;
        /// <summary>
        /// Starts true, so direction updates run until SetMoveDirectionUpdateState(false) is
        /// called.
        /// </summary>
        private bool _moveDirectionUpdate = true;

        public AvatarAnimationController(Animator animator, ICharacterModel model, IWeaponsContainer weaponsContainer)
        {
            _animator = animator;
            _model = model;
            _weaponsContainer = weaponsContainer;
        }

        public void CustomUpdate(float deltaTime)
        {
            // A null animator turns every call into a no-op instead of throwing.
            if (!_moveDirectionUpdate || _animator == null)
                return;

            _animator.SetFloat(MoveXParameter, _model.MoveDirection.x);
            _animator.SetFloat(MoveYParameter, _model.MoveDirection.y);
        }

        public void OnWeaponChange()
        {
            // ArmedRifle is on exactly while CurrentWeapon is not null, so switching to no weapon
            // drops the armed pose.
            SetAnimationState(EAnimationType.ArmedRifle, _weaponsContainer.CurrentWeapon != null);
        }

        public void SetAnimationState(EAnimationType animationType, bool state)
        {
            // The enum name is the parameter name, so renaming an EAnimationType value needs the
            // same rename in the animator.
            _animator?.SetBool(animationType.ToString(), state);
        }

        public void SetMoveDirectionUpdateState(bool state)
        {
            _moveDirectionUpdate = state;
        }
    }
}
