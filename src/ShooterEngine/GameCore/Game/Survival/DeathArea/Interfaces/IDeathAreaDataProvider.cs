namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces
{
    public interface IDeathAreaDataProvider
    {
        void LoadData(string v);
    }
}
