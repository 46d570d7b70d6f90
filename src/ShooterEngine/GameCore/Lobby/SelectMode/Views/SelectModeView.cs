using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Views
{
    public class SelectModeView : MonoBehaviour
    {
    }
}
