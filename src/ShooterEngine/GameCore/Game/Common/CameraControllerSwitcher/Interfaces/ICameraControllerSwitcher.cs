/*
 * Switches between camera modes: it keeps the current mode, exposes a settable callback for mode
 * changes, and has a Dispose call.
 */
using System;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;

namespace ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces
{
    public interface ICameraControllerSwitcher
    {
        Action<ECameraControllerType> OnChangeCamera { get; set; }
        ECameraControllerType CurrentType { get; set; }

        void Dispose();
        void SetCameraController(ECameraControllerType airplaneCamera);
    }
}
