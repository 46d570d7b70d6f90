namespace ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Enums
{
    public enum EAnimationType
    {
    }
}
