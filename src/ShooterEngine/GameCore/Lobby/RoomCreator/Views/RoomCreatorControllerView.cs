/*
 * WindowView subclass for the room creator window that adds no members.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.GameCore.Lobby.RoomCreator.Views
{
    public class RoomCreatorControllerView : WindowView
    {
    }
}
