using UnityEngine;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsLanguageView : MonoBehaviour
    {
    }
}
