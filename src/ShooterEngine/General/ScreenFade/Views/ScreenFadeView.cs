using UnityEngine;

namespace ShooterEngine.General.ScreenFade.Views
{
    public class ScreenFadeView : MonoBehaviour
    {
    }
}
