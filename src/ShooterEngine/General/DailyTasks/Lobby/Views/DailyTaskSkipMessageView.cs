/*
 * Unity component for the daily task skip message; it holds no state or behaviour.
 */
using UnityEngine;

namespace ShooterEngine.General.DailyTasks.Lobby.Views
{
    public class DailyTaskSkipMessageView : MonoBehaviour
    {
    }
}
