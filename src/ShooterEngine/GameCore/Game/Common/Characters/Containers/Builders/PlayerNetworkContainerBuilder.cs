using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders
{
    public class PlayerNetworkContainerBuilder : IPlayerNetworkContainerBuilder
    {
        public void BuildNetworkWithPlayer(IPlayer player, GameObject playerView)
        {
            throw new System.NotImplementedException();
        }
    }
}
