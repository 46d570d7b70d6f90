/*
 * WindowView subclass for the bank shop window that adds no members.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.GameCore.Lobby.Shop.Bank.Views
{
    public class ShopBankView : WindowView
    {
    }
}
