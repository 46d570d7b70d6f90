namespace ShooterEngine.GameCore.Game.Common.GameTimeProvider
{
    public interface IGameTimeProvider
    {
    }
}
