using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Views
{
    public class DeathAreaView : MonoBehaviour
    {
    }
}
