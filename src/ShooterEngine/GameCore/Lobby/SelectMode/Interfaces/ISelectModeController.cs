namespace ShooterEngine.GameCore.Lobby.SelectMode.Interfaces
{
    public interface ISelectModeController
    {
    }
}
