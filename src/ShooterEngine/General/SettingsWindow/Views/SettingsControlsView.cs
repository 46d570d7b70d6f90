using UnityEngine;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsControlsView : MonoBehaviour
    {
    }
}
