namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces
{
    /// <summary>The camera that follows the airplane before the jump.</summary>
    public interface IAirplaneCameraController
    {
        void SetLateUpdateState(bool state);
    }
}
