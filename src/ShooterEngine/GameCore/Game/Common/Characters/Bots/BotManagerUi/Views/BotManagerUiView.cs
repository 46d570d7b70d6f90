using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Views
{
    public class BotManagerUiView : MonoBehaviour
    {
    }
}
