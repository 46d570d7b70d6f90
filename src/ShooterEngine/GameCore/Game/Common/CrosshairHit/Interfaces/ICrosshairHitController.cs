namespace ShooterEngine.GameCore.Game.Common.CrosshairHit.Interfaces
{
    public interface ICrosshairHitController
    {
        void Inititalize();
    }
}
