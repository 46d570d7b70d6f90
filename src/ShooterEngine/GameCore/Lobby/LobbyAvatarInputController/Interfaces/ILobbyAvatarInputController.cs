namespace ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Interfaces
{
    public interface ILobbyAvatarInputController
    {
    }
}
