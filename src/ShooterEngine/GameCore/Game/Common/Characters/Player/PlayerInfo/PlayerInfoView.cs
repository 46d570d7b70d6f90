using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo
{
    public class PlayerInfoView : MonoBehaviour
    {
    }
}
