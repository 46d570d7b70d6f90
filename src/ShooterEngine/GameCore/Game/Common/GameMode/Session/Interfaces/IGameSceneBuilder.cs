namespace ShooterEngine.GameCore.Game.Common.GameMode.Session.Interfaces
{
    public interface IGameSceneBuilder
    {
    }
}
