using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Views
{
    public class PlayersTableControllerView : MonoBehaviour
    {
    }
}
