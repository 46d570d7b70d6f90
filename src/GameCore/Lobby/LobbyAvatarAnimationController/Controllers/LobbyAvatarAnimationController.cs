/*
 * Forwards animation requests for the lobby avatar as binder events. A weapon change carries no
 * payload, a play request carries an animation type, and a state change carries the type paired
 * with a bool. BinderInitialize must be called before any other method.
 */
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Enums;
using ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Interfaces;

namespace GameCore.Lobby.LobbyAvatarAnimationController.Controllers {
    public class LobbyAvatarAnimationController : ILobbyAvatarAnimationController, ILogic<ELobbyAvatarAnimationLogicUnit> {

        private IBinder<ELobbyAvatarAnimationLogicUnit> _binder;

        public LobbyAvatarAnimationController()
        {
        }

        public void BinderInitialize(IBinder<ELobbyAvatarAnimationLogicUnit> binder)
        {
            _binder = binder;
        }

        public void OnWeaponChange()
        {
            // The payload is null because the receiving view looks up the weapon itself.
            _binder.InvokeEvent(ELobbyAvatarAnimationLogicUnit.OnWeaponChange, null);
        }

        public void PlayAnimation(EAnimationType animationType)
        {
            _binder.InvokeEvent(ELobbyAvatarAnimationLogicUnit.PlayAnimation, animationType);
        }

        /// <summary>
        /// The type and value travel as one KeyValuePair, which the receiver must cast back to this
        /// exact type.
        /// </summary>
        public void SetAnimationState(EAnimationType animationType, bool value)
        {
            var animationPair = new KeyValuePair<EAnimationType, bool>(animationType, value);
            _binder.InvokeEvent(ELobbyAvatarAnimationLogicUnit.SetAnimationState, animationPair);
        }
    }
}
