using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.View
{
    public class RadarView : MonoBehaviour
    {
    }
}
