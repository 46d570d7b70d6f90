using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.View
{
    public class KillCameraView : MonoBehaviour
    {
    }
}
