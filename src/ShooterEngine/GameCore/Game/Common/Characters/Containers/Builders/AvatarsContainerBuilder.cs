/*
 * Creates the avatar controllers of a character over its scene view. Local and remote players get
 * the same movement, hitting and animation controllers through Fill, and the local build adds a
 * camera controller on top.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders
{
    /// <summary>Fills a player's avatar container with controllers over its view; only the local player gets the camera controller.</summary>
    public class AvatarsContainerBuilder : IAvatarsContainerBuilder
    {
        public void BuildLocalAvatarsContainer(IPlayer player, GameObject playerView)
        {
            // The local build reuses the remote one in full, so anything added to the remote path
            // reaches the local player too.
            BuildRemoteAvatarsContainer(player, playerView);
            player.AvatarsContainer.AvatarCameraController = new AvatarCameraController();
        }

        public void BuildRemoteAvatarsContainer(IPlayer player, GameObject playerView)
        {
            Fill(player.AvatarsContainer, player, playerView);
        }

        /// <summary>The controllers every character's avatar has, players' and bots' alike.</summary>
        public static void Fill(IAvatarsContainer avatars, ICharacter character, GameObject view)
        {
            avatars.AvatarController = new AvatarController(view, character.Model);
            avatars.AvatarHittingController = new AvatarHittingController(character.Model);
            // The animator is the first one found on the view or its children; the character's
            // weapons container is handed over as it stands when Fill runs.
            avatars.AvatarAnimationController = new AvatarAnimationController(view.GetComponentInChildren<Animator>(), character.Model, character.WeaponsContainer);
        }
    }
}
