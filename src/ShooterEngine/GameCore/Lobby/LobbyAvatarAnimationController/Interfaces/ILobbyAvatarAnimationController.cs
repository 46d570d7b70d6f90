/*
 * Marker contract for the lobby avatar animation controller; it declares no members.
 */
namespace ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Interfaces
{
    public interface ILobbyAvatarAnimationController
    {
    }
}
