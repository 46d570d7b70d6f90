using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.Leagues.RankWindow.View
{
    public class RankWindowView : MonoBehaviour
    {
    }
}
