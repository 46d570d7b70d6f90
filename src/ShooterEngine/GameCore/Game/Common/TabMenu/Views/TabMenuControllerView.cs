using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Views
{
    public class TabMenuControllerView : MonoBehaviour
    {
    }
}
