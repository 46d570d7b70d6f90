using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.RoomCreator.Views
{
    public class RoomCreatorControllerView : MonoBehaviour
    {
    }
}
