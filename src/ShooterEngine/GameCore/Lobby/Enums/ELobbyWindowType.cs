/*
 * Lobby window identifiers. The window state machine advances to them, and the main menu buttons
 * name them as payloads.
 */
namespace ShooterEngine.GameCore.Lobby.Enums
{
    public enum ELobbyWindowType
    {
        RoomCreatorWindow,
        SettingsLanguage,
        SettingsServer,
        MainMenu,
        ShopBank,
        ShopSkins,
        General,
        SelectMode,
        PurchaseInProgress,
        RankWindow,
        SettingsGeneral,
        SettingsControlls
    }
}
