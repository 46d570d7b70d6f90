namespace ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces
{
    public interface ICameraControllerSwitcher
    {
    }
}
