/*
 * An empty MonoBehaviour that declares no members of its own.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.PlayerInfo.Views
{
    public class LobbyPlayerInfoView : MonoBehaviour
    {
    }
}
