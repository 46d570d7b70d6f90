/*
 * Declares building a player's avatar controllers over its scene view, with separate entry points
 * for the local and remote player.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces
{
    public interface IAvatarsContainerBuilder
    {
        void BuildLocalAvatarsContainer(IPlayer player, GameObject playerView);
        void BuildRemoteAvatarsContainer(IPlayer player, GameObject playerView);
    }
}
