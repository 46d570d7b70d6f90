using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Views
{
    public class InventoryWindowView : MonoBehaviour
    {
    }
}
