using Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;

namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers
{
    public class CameraControllerSwitcherBuilder : ICameraControllerSwitcherBuilder
    {
        public void BuildCameraControllerSwitcher(IAirplaneController airplaneController, object gameObject)
        {
            throw new System.NotImplementedException();
        }

        public void BuildCameraControllerSwitcher(object gameObject)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(object playerCharacter)
        {
            throw new System.NotImplementedException();
        }
    }
}
