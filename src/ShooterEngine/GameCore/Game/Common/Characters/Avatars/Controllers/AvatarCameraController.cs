/*
 * Works on Camera.main directly, so it moves whichever camera is tagged main; AngleClamp and
 * LateUpdateState are only stored here for other code to read.
 */
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers
{
    /// <summary>Seats the main camera on a point of the local player's avatar, at an offset, with a field of view per state.</summary>
    public class AvatarCameraController : IAvatarCameraController
    {
        public const float NormalFieldOfView = 60f;

        private Vector3 _offset;

        public Vector2 AngleClamp { get; private set; }
        public bool LateUpdateState { get; private set; }

        public void SetCameraAngleClamp(Vector2 angleClamp)
        {
            AngleClamp = angleClamp;
        }

        public void SetCameraOffsets(Vector3 offset)
        {
            _offset = offset;
            // Applied at once under the camera's current parent and kept for the next
            // SetCameraParent.
            Camera.main.transform.localPosition = offset;
        }

        public void SetCameraParent(Transform parent)
        {
            var camera = Camera.main.transform;
            // With worldPositionStays false the stored offset then places the camera relative to
            // the new parent; if SetCameraOffsets was never called the offset is zero.
            camera.SetParent(parent, false);
            camera.localPosition = _offset;
        }

        public void SetFovState(ECameraFovState fovState)
        {
            // Every state maps to NormalFieldOfView; the argument is not read.
            Camera.main.fieldOfView = NormalFieldOfView;
        }

        public void SetLateUpdateState(bool state)
        {
            LateUpdateState = state;
        }
    }
}
