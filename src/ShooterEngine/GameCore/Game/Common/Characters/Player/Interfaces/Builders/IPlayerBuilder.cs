/*
 * Builds the local IPlayer from a nickname and an already created view object.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Builders
{
    public interface IPlayerBuilder
    {
        IPlayer BuildLocalPlayer(string nickname, GameObject playerView);
        void Initialization();
    }
}
