/*
 * Settings for the avatar camera: angle limits, position offset, parent transform, field of view
 * state and a late-update flag, each set by its own call.
 */
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    /// <summary>The camera that follows a local avatar.</summary>
    public interface IAvatarCameraController
    {
        void SetCameraAngleClamp(Vector2 angleClamp);
        void SetCameraOffsets(Vector3 offset);
        void SetCameraParent(Transform parent);
        void SetFovState(ECameraFovState fovState);
        void SetLateUpdateState(bool state);
    }
}
