/*
 * Builds a camera for the local player at a spawn point, calling onComplete when it is given.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace Network.Interfaces
{
    public interface IWalkingCameraBuilder
    {
        void Build(IPlayer localPlayer, SpawnPointInfo spawnPoint, System.Action onComplete = null);
    }
}
