/*
 * WindowView subclass for the rank window that adds no members.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.GameCore.Lobby.Leagues.RankWindow.View
{
    public class RankWindowView : WindowView
    {
    }
}
