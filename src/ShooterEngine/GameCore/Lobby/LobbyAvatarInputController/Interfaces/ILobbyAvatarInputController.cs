using ShooterEngine.GameCore.Lobby.LobbyAvatarController.Data;

namespace ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Interfaces
{
    public interface ILobbyAvatarInputController
    {
        void SetCurrentSkinModelData(SkinModelData skinModelData);
    }
}
