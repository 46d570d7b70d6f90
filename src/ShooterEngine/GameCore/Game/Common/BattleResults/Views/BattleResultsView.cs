using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Views
{
    public class BattleResultsView : MonoBehaviour
    {
    }
}
