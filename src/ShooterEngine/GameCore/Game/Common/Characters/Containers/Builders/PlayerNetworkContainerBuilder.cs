using Network.PhotonCloud;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders
{
    /// <summary>Gives a player the network id of its view, its own network properties, and remote calls through that view.</summary>
    public class PlayerNetworkContainerBuilder : IPlayerNetworkContainerBuilder
    {
        public void BuildNetworkWithPlayer(IPlayer player, GameObject playerView)
        {
            var photonView = playerView.GetPhotonView() ?? playerView.AddComponent<PhotonView>();

            player.NetworkContainer.NetworkdId = photonView.viewID;
            player.NetworkContainer.NetworkPlayerProperties = new PhotonPlayerProperties();
            player.NetworkContainer.NetworkRpcController = new PhotonRPCController(photonView);
        }
    }
}
