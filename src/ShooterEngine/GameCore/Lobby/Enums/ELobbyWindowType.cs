namespace ShooterEngine.GameCore.Lobby.Enums
{
    public enum ELobbyWindowType
    {
    }
}
