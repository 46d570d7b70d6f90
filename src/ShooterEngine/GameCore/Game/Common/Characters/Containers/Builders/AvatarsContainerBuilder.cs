using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders
{
    /// <summary>Fills a player's avatar container with controllers over its view; only the local player gets the camera controller.</summary>
    public class AvatarsContainerBuilder : IAvatarsContainerBuilder
    {
        public void BuildLocalAvatarsContainer(IPlayer player, GameObject playerView)
        {
            BuildRemoteAvatarsContainer(player, playerView);
            player.AvatarsContainer.AvatarCameraController = new AvatarCameraController();
        }

        public void BuildRemoteAvatarsContainer(IPlayer player, GameObject playerView)
        {
            var avatars = player.AvatarsContainer;
            avatars.AvatarController = new AvatarController(playerView, player.Model);
            avatars.AvatarHittingController = new AvatarHittingController(player.Model);
            avatars.AvatarAnimationController = new AvatarAnimationController(playerView.GetComponentInChildren<Animator>(), player.Model, player.WeaponsContainer);
        }
    }
}
