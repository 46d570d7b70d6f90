/*
 * Binder keys of the item award window: show, close and two button presses.
 */
namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums
{
    public enum EItemAwardWindowLogicUnity
    {
        Show,
        Close,
        ButtonSelectPress,
        ButtonClosePress
    }
}
