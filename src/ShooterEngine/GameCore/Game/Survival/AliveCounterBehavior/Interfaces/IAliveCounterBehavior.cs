namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces
{
    public interface IAliveCounterBehavior
    {
    }
}
