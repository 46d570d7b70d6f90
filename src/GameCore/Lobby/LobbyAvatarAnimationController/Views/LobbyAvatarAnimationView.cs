/*
 * Animates the lobby avatar from binder events and keeps its hands on the held weapon. Awake
 * caches the Animator, the transform points and the hand bones. BinderInitialize registers
 * handlers for the weapon-change, play and set-state events. A weapon change looks up the weapon's
 * hand points, and each IK pass then pins both hands to them.
 */
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Enums;
using UnityEngine;

namespace GameCore.Lobby.LobbyAvatarAnimationController.Views {
    public class LobbyAvatarAnimationView : MonoBehaviour, IView<ELobbyAvatarAnimationLogicUnit> {
        
        /// <summary>
        /// Animator layer whose weight is turned on and off by ArmedRifle and set to zero by Die.
        /// </summary>
        private const int UpperLayerIndex = 1;
        
        private Animator _animator;
        private AvatarTransformPoints _avatarTransformPoints;
        private WeaponHandPoints _weaponHandPoints;
        private Transform _leftHandTransform;
        private Transform _rightHandTransform;
        
        private IBinder<ELobbyAvatarAnimationLogicUnit> _binder;

        public LobbyAvatarAnimationView()
        {
        }

        public void BinderInitialize(IBinder<ELobbyAvatarAnimationLogicUnit> binder)
        {
            _binder = binder;

            _binder.AddListenerObject(ELobbyAvatarAnimationLogicUnit.OnWeaponChange, OnWeaponChange);
            _binder.AddListenerObject(ELobbyAvatarAnimationLogicUnit.PlayAnimation, PlayAnimation);
            _binder.AddListenerObject(ELobbyAvatarAnimationLogicUnit.SetAnimationState, SetAnimationState);
        }

        /// <summary>
        /// Requires an Animator and AvatarTransformPoints on the same object; the hand bones come
        /// from the Animator's humanoid mapping.
        /// </summary>
        private void Awake()
        {
            _animator = GetComponent<Animator>();
            _avatarTransformPoints = GetComponent<AvatarTransformPoints>();

            _leftHandTransform = _animator.GetBoneTransform(HumanBodyBones.LeftHand);
            _rightHandTransform = _animator.GetBoneTransform(HumanBodyBones.RightHand);
        }

        /// <summary>
        /// Searches under the first-person weapon pivot first and falls back to the third-person
        /// pivot; the payload is ignored. If neither pivot has hand points, the field is null and
        /// IK is skipped.
        /// </summary>
        private void OnWeaponChange(object someObject)
        {
            _weaponHandPoints =
                _avatarTransformPoints.GetTransformByKey(ETransformPointKeys.FirstPersonWeaponPivot.ToString())
                    .GetComponentInChildren<WeaponHandPoints>() ??
                _avatarTransformPoints.GetTransformByKey(ETransformPointKeys.ThirdPersonWeaponPivot.ToString())
                    .GetComponentInChildren<WeaponHandPoints>();
        }

        /// <summary>
        /// Unity calls this during the IK pass. Both hands get full position and rotation weight,
        /// and each rotation faces from the hand bone toward its target point.
        /// </summary>
        private void OnAnimatorIK(int layerIndex)
        {
            if (_weaponHandPoints != null)
            {
                _animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1f);
                _animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 1f);
                _animator.SetIKPosition(AvatarIKGoal.LeftHand, _weaponHandPoints.LeftHandPoint.position);
                _animator.SetIKPosition(AvatarIKGoal.RightHand, _weaponHandPoints.RightHandPoint.position);

                _animator.SetIKRotationWeight(AvatarIKGoal.LeftHand, 1f);
                _animator.SetIKRotationWeight(AvatarIKGoal.RightHand, 1f);
                _animator.SetIKRotation(AvatarIKGoal.LeftHand, Quaternion.LookRotation(_weaponHandPoints.LeftHandPoint.position - _leftHandTransform.position));
                _animator.SetIKRotation(AvatarIKGoal.RightHand, Quaternion.LookRotation(_weaponHandPoints.RightHandPoint.position - _rightHandTransform.position));
            }
        }
        
        private void SetAnimationState(object someObject)
        {
            // The payload must be the KeyValuePair sent by the controller's SetAnimationState.
            var animationPair = (KeyValuePair<EAnimationType, bool>)someObject;

            // For ArmedRifle, true sets the layer weight to 1 and false sets it to 0. Every type
            // then sets an Animator bool named after the enum value, so the parameter names must
            // match the enum names.
            if (animationPair.Key == EAnimationType.ArmedRifle)
                _animator.SetLayerWeight(UpperLayerIndex, animationPair.Value ? 1 : 0);

            _animator.SetBool(animationPair.Key.ToString(), animationPair.Value);
        }

        private void PlayAnimation(object someObject)
        {
            // Die clears the layer weight before firing its trigger, and the trigger name is the
            // enum value's name.
            var animationType = (EAnimationType)someObject;

            if (animationType == EAnimationType.Die)
                _animator.SetLayerWeight(UpperLayerIndex, 0);
            
            _animator.SetTrigger(animationType.ToString());
        }

        /// <summary>
        /// The binder is disposed; a null binder is skipped.
        /// </summary>
        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
