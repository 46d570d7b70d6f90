using System;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;

namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers
{
    public class CameraControllerSwitcher : ICameraControllerSwitcher
    {
        public Action<ECameraControllerType> OnChangeCamera { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ECameraControllerType CurrentType { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public void SetCameraController(ECameraControllerType airplaneCamera)
        {
            throw new NotImplementedException();
        }
    }
}
