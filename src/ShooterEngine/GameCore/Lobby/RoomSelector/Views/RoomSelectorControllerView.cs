/*
 * An empty MonoBehaviour that declares no members of its own.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.RoomSelector.Views
{
    public class RoomSelectorControllerView : MonoBehaviour
    {
    }
}
