/*
 * Binder keys for the lobby avatar's animation: weapon change, play and set state.
 */
namespace ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Enums
{
    public enum ELobbyAvatarAnimationLogicUnit
    {
        OnWeaponChange,
        PlayAnimation,
        SetAnimationState
    }
}
