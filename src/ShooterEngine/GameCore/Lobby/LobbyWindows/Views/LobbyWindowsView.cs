using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Views
{
    public class LobbyWindowsView : MonoBehaviour
    {
    }
}
