using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>Places the local player for the first time: input is locked, the HUD is hidden and the player hidden and unhurt while the camera walks along the map's walking-camera points (if it has any); then the screen fades, the player appears at the spawn point with invulnerability, and the HUD comes back.</summary>
    public class WalkingCameraBuilder : IWalkingCameraBuilder
    {
        private readonly IPlayerSpawnerBehavior _playerSpawner;
        private readonly ISpawnPointProviderWalkingCamera _spawnPointProvider;
        private readonly IWalkingCamera _walkingCamera;
        private readonly IInputController _inputController;
        private readonly IHudController _hudController;

        public WalkingCameraBuilder(IPlayerSpawnerBehavior playerSpawner, ISpawnPointProviderWalkingCamera spawnPointProvider, IWalkingCamera walkingCamera, IInputController inputController, IHudController hudController)
        {
            _playerSpawner = playerSpawner;
            _spawnPointProvider = spawnPointProvider;
            _walkingCamera = walkingCamera;
            _inputController = inputController;
            _hudController = hudController;
        }

        public void Build(IPlayer localPlayer, SpawnPointInfo spawnPoint, System.Action onComplete = null)
        {
            _inputController.SetInputLockState(true);
            _hudController.DeactivateHudRoot();
            localPlayer.AvatarsContainer.AvatarController.SetVisible(false);
            localPlayer.AvatarsContainer.AvatarController.SetCollisionState(false);
            localPlayer.WeaponsContainer.SetWeaponsVisibleState(false);
            // Not hurt before it appears; the placement's own invulnerability then takes over.
            localPlayer.AvatarHittingController.SetInvulnerability(float.PositiveInfinity);

            _walkingCamera.Walk(_spawnPointProvider.GetAllSpawnPoints(), () => _playerSpawner.SpawnPlayerWithFade(localPlayer, spawnPoint, true, onComplete));
        }
    }
}
