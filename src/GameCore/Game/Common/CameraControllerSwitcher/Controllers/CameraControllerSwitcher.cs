/*
 * Holds the current camera mode and notifies subscribers on every set, even when the mode is
 * unchanged.
 */
using System;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;

namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers
{
    /// <summary>Keeps which camera controller is active and tells the subscribers when it changes.</summary>
    public class CameraControllerSwitcher : ICameraControllerSwitcher
    {
        /// <summary>
        /// This is a settable delegate, so assigning it with = replaces every subscriber instead of
        /// adding one.
        /// </summary>
        public Action<ECameraControllerType> OnChangeCamera { get; set; }
        public ECameraControllerType CurrentType { get; set; }

        public void SetCameraController(ECameraControllerType cameraControllerType)
        {
            CurrentType = cameraControllerType;
            OnChangeCamera?.Invoke(cameraControllerType);
        }

        public void Dispose()
        {
            // After this, SetCameraController still updates CurrentType but notifies nobody.
            OnChangeCamera = null;
        }
    }
}
