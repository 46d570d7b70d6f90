using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.View
{
    public class DamageIndicatorView : MonoBehaviour
    {
    }
}
