using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Views
{
    public class FullScreenMapView : MonoBehaviour
    {
    }
}
