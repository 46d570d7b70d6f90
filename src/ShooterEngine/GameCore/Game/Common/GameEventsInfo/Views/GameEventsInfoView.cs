using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Views
{
    public class GameEventsInfoView : MonoBehaviour
    {
    }
}
