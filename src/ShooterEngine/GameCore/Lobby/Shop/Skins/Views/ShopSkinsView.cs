/*
 * WindowView subclass for the skins shop window that adds no members.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.GameCore.Lobby.Shop.Skins.Views
{
    public class ShopSkinsView : WindowView
    {
    }
}
