/*
 * Lobby avatar input logic, driven by its input binder keys. It also takes the current skin
 * model's data directly through a method call.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyAvatarController.Data;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums;

namespace ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Interfaces
{
    public interface ILobbyAvatarInputController : ILogic<ELobbyAvatarInputLogicUnit>
    {
        void SetCurrentSkinModelData(SkinModelData skinModelData);
    }
}
