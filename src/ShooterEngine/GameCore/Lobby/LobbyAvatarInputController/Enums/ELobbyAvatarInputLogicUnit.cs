namespace ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums
{
    public enum ELobbyAvatarInputLogicUnit
    {
    }
}
