using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.MainMenu.Views
{
    public class MainMenuView : MonoBehaviour
    {
    }
}
