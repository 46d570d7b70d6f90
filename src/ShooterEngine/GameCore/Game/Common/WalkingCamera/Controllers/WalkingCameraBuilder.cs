using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>Places the local player for the first time: the screen fades, the player appears at the spawn point with invulnerability, and the HUD comes back.</summary>
    public class WalkingCameraBuilder : IWalkingCameraBuilder
    {
        private readonly IPlayerSpawnerBehavior _playerSpawner;

        public WalkingCameraBuilder(IPlayerSpawnerBehavior playerSpawner)
        {
            _playerSpawner = playerSpawner;
        }

        public void Build(IPlayer localPlayer, SpawnPointInfo spawnPoint, System.Action onComplete = null)
        {
            _playerSpawner.SpawnPlayerWithFade(localPlayer, spawnPoint, true, onComplete);
        }
    }
}
