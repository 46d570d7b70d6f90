namespace Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders
{
    public interface ICameraControllerSwitcherBuilder
    {
    }
}
