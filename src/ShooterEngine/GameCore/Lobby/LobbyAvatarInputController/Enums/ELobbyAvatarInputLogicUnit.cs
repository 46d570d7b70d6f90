/*
 * Binder keys for lobby avatar input: skin model, weapon cooldown, shot and jump.
 */
namespace ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums
{
    public enum ELobbyAvatarInputLogicUnit
    {
        SetCurrentSkinModel,
        SetCurrentSkinWeaponCooldown,
        ShotFromView,
        JumpFromView
    }
}
