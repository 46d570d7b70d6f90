namespace ShooterEngine.GameCore.Lobby.LobbyAvatarController.Interfaces
{
    public interface ILobbyAvatarController
    {
    }
}
