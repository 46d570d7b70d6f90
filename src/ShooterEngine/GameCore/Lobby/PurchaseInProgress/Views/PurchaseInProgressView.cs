using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.PurchaseInProgress.Views
{
    public class PurchaseInProgressView : MonoBehaviour
    {
    }
}
