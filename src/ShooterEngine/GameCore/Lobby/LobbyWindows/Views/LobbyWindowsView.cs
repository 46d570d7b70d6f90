/*
 * WindowView subclass for the lobby windows that adds no members.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Views
{
    public class LobbyWindowsView : WindowView
    {
    }
}
