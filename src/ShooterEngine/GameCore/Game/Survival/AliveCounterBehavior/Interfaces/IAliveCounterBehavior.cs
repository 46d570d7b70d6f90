namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces
{
    public interface IAliveCounterBehavior
    {
        int CurrentAlive { get; set; }

        void Initialize();
        void SetMaxCharactersCount(object charactersCount);
    }
}
