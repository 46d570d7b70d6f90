namespace ShooterEngine.GameCore.Game.Common.KillCamera.Interface
{
    public interface IKillCameraController
    {
    }
}
