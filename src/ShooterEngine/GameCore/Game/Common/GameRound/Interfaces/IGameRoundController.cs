namespace ShooterEngine.GameCore.Game.Common.GameRound.Interfaces
{
    public interface IGameRoundController
    {
    }
}
