/*
 * Receives the current model entry and handles jump and shot requests that the input view sends
 * through a shared binder. BinderInitialize must run first: it stores the binder and subscribes
 * both handlers. SetCurrentSkinModelData then uses the binder to push the model object and the
 * weapon cooldown to the view. Jumps go to the model's animation controller, and shots play the
 * weapon's fire animation and muzzle flash.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Lobby.LobbyAvatarController.Data;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Interfaces;
using UnityEngine;

namespace GameCore.Lobby.LobbyAvatarInputController.Controllers
{
    public class LobbyAvatarInputController : ILobbyAvatarInputController, ILogic<ELobbyAvatarInputLogicUnit>
    {
        private const string ShotAnimationName = "Fire";
        
        private SkinModelData _currentSkinModelData;
        private Animator _currentWeaponAnimator;
        private ShotFlashHolder _currentWeaponShotFlashHolder;
        
        private IBinder<ELobbyAvatarInputLogicUnit> _binder;
        
        public void BinderInitialize(IBinder<ELobbyAvatarInputLogicUnit> binder)
        {
            _binder = binder;
            
            _binder.AddListenerObject(ELobbyAvatarInputLogicUnit.JumpFromView, JumpFromView);
            _binder.AddListenerObject(ELobbyAvatarInputLogicUnit.ShotFromView, ShotFromView);
        }

        public void SetCurrentSkinModelData(SkinModelData skinModelData)
        {
            _currentSkinModelData = skinModelData;
            
            // Either lookup may find nothing in the weapon's hierarchy; ShotFromView skips
            // whichever one is null.
            _currentWeaponAnimator = skinModelData.WeaponObject.GetComponentInChildren<Animator>();
            _currentWeaponShotFlashHolder = skinModelData.WeaponObject.GetComponentInChildren<ShotFlashHolder>();
            
            _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.SetCurrentSkinModel, skinModelData.ModelObject);
            _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.SetCurrentSkinWeaponCooldown, skinModelData.WeaponCooldown);
        }
        
        /// <summary>
        /// Needs SetCurrentSkinModelData to have run, since it reads the stored entry without a
        /// check.
        /// </summary>
        private void JumpFromView(object someObject)
        {
            _currentSkinModelData.AnimationController.PlayAnimation(EAnimationType.Jump);
        }
        
        private void ShotFromView(object someObject)
        {
            _currentWeaponAnimator?.Play(ShotAnimationName);
            
            _currentWeaponShotFlashHolder?.ShotFlashStart();
        }
    }
}
