/*
 * Carries one lobby skin's scene objects, animation parts and weapon cooldown as a single unit,
 * for example to the avatar input controller's SetCurrentSkinModelData. Every setter is internal,
 * so only this assembly can fill or change the values.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.LobbyAvatarController.Data
{
    public class SkinModelData
    {
        public GameObject ModelObject { get; internal set; }
        public global::GameCore.Lobby.LobbyAvatarAnimationController.Controllers.LobbyAvatarAnimationController AnimationController { get; internal set; }
        public AvatarTransformPoints AvatarTransformPoins { get; internal set; }
        public GameObject WeaponObject { get; internal set; }
        public float WeaponCooldown { get; internal set; }
    }
}
