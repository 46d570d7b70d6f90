namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces
{
    public interface IDeathAreaController
    {
        void Dispose();
        void Initialize(float startRadius);
        void Run();
    }
}
