namespace ShooterEngine.GameCore.Lobby.LobbyAvatarController.Data
{
    public class SkinModelData
    {
    }
}
