using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Views
{
    public class TakeBackpackWindowView : MonoBehaviour
    {
    }
}
