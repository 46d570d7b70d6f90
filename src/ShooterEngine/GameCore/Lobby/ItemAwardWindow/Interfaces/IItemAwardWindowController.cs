namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Interfaces
{
    public interface IItemAwardWindowController
    {
    }
}
