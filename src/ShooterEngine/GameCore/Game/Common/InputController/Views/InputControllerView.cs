using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.InputController.Views
{
    public class InputControllerView : MonoBehaviour
    {
    }
}
