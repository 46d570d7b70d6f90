using UnityEngine;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsServerView : MonoBehaviour
    {
    }
}
