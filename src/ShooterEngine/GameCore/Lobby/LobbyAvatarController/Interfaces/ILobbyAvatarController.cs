/*
 * Contract for registering lobby player models by name and then selecting one by name.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.LobbyAvatarController.Interfaces
{
    public interface ILobbyAvatarController
    {
        void AddPlayerModel(string modelName, GameObject modelObject);
        void SelectModel(string modelName);
    }
}
