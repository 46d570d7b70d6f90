using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Views
{
    public class AidKitsView : MonoBehaviour
    {
    }
}
