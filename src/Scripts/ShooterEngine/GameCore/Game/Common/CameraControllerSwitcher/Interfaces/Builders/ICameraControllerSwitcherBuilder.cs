using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;

namespace Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders
{
    public interface ICameraControllerSwitcherBuilder
    {
        void BuildCameraControllerSwitcher(IAirplaneController airplaneController, object gameObject);
        void BuildCameraControllerSwitcher(object gameObject);
        void Dispose();
        void Initialize(object playerCharacter);
    }
}
