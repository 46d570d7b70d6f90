/*
 * Binder keys between mode selection logic and its view: a press and a visibility change.
 */
namespace ShooterEngine.GameCore.Lobby.SelectMode.Enums
{
    public enum ESelectModeLogicUnit
    {
        StartGamePress,
        SetGameModeVisible
    }
}
