namespace ShooterEngine.GameCore.Game.Common.Interfaces
{
    public interface IGameModeState
    {
        void Dispose();
    }
}
