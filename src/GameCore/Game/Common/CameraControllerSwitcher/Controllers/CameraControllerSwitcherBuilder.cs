/*
 * Wires the local player to the camera switcher. Initialize subscribes to mode changes, finds the
 * avatar's camera parent point, and starts in first person. On every change the player is told the
 * new mode. For first and third person, the avatar camera then gets an offset and is reparented to
 * the stored point. The airplane mode stops after telling the player. The airplane overload finds
 * the point and switches to the airplane camera.
 */
using GameCore.Game.Common.Characters.Enums;
using Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers
{
    /// <summary>
    /// Seats the main camera on the local player's avatar and keeps it there as the camera mode
    /// switches: at the avatar's eyes in first person, behind and above them in third person. The
    /// player learns each new mode. The airplane camera is left to the airplane.
    /// </summary>
    public class CameraControllerSwitcherBuilder : ICameraControllerSwitcherBuilder
    {
        /// <summary>
        /// Offset given to the avatar camera in third person, (0, 1, -3); first person gets
        /// Vector3.zero.
        /// </summary>
        public static readonly Vector3 ThirdPersonOffset = new Vector3(0f, 1f, -3f);

        private readonly ICameraControllerSwitcher _cameraControllerSwitcher;
        private IPlayer _player;
        private Transform _cameraParent;

        public CameraControllerSwitcherBuilder(ICameraControllerSwitcher cameraControllerSwitcher)
        {
            _cameraControllerSwitcher = cameraControllerSwitcher;
        }

        public void Initialize(IPlayer playerCharacter)
        {
            _player = playerCharacter;
            _cameraControllerSwitcher.OnChangeCamera += OnChangeCamera;
            // The camera parent must be found before the first mode is set, because the change
            // handler reparents the camera to it.
            BuildCameraControllerSwitcher(playerCharacter.AvatarTransformPoints.gameObject);
            _cameraControllerSwitcher.SetCameraController(ECameraControllerType.FirstPerson);
        }

        public void BuildCameraControllerSwitcher(IAirplaneController airplaneController, GameObject avatar)
        {
            BuildCameraControllerSwitcher(avatar);
            // This overload neither subscribes nor sets _player, so the airplane switch reaches
            // OnChangeCamera only if Initialize ran first.
            _cameraControllerSwitcher.SetCameraController(ECameraControllerType.AirplaneCamera);
        }

        public void BuildCameraControllerSwitcher(GameObject avatar)
        {
            _cameraParent = avatar.GetComponent<AvatarTransformPoints>().GetTransformByKey(ETransformPointKeys.CameraParent.ToString());
        }

        private void OnChangeCamera(ECameraControllerType cameraControllerType)
        {
            _player.SetCameraControllerType(cameraControllerType);
            if (cameraControllerType == ECameraControllerType.AirplaneCamera)
                return;

            var cameraController = _player.AvatarsContainer.AvatarCameraController;
            cameraController.SetCameraOffsets(cameraControllerType == ECameraControllerType.ThirdPerson ? ThirdPersonOffset : Vector3.zero);
            cameraController.SetCameraParent(_cameraParent);
        }

        public void Dispose()
        {
            _cameraControllerSwitcher.OnChangeCamera -= OnChangeCamera;
        }
    }
}
