namespace ShooterEngine.GameCore.Lobby.EntitiesBuilders.Interfaces
{
    public interface IWindowControllerBuilder
    {
    }
}
