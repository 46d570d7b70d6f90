/*
 * Declares giving a player its network identity and messaging from the scene view it owns.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces
{
    public interface IPlayerNetworkContainerBuilder
    {
        void BuildNetworkWithPlayer(IPlayer player, GameObject playerView);
    }
}
