/*
 * WindowView subclass for the purchase-in-progress window that adds no members.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.GameCore.Lobby.PurchaseInProgress.Views
{
    public class PurchaseInProgressView : WindowView
    {
    }
}
