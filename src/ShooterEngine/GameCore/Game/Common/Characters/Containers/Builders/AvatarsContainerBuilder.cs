using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders
{
    public class AvatarsContainerBuilder : IAvatarsContainerBuilder
    {
        public void BuildLocalAvatarsContainer(IPlayer player, GameObject playerView)
        {
            throw new System.NotImplementedException();
        }

        public void BuildRemoteAvatarsContainer(IPlayer player, GameObject playerView)
        {
            throw new System.NotImplementedException();
        }
    }
}
