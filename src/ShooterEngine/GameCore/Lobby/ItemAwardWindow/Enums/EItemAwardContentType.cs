/*
 * Kinds of content an item award can hold: currency or a skin.
 */
namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums
{
    public enum EItemAwardContentType
    {
        Currency,
        Skin
    }
}
