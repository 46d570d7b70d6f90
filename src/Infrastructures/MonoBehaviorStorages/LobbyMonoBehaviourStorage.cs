/*
 * Gathers the lobby scene's view references: room selection and creation, map and mode selection,
 * main menu, settings, shops, daily tasks, rank and offerwall. Each field is filled by hand in the
 * inspector. The settings views include language and server panels, which the game scene storage
 * does not hold. Unity serializes these fields by name, so renaming one loses its scene
 * assignment.
 */
using GameCore.Lobby.LobbyAvatarInputController.Views;
using ShooterEngine.GameCore.Lobby.CreateOrSelectRoom.Views;
using ShooterEngine.GameCore.Lobby.CurrencyShop.Views;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Views;
using ShooterEngine.GameCore.Lobby.Leagues.RankWindow.View;
using ShooterEngine.GameCore.Lobby.LobbyWindows.Views;
using ShooterEngine.GameCore.Lobby.MapSelector.Views;
using ShooterEngine.GameCore.Lobby.MainMenu.Views;
using ShooterEngine.GameCore.Lobby.PlayerInfo.Views;
using ShooterEngine.GameCore.Lobby.PurchaseInProgress.Views;
using ShooterEngine.GameCore.Lobby.RoomCreator.Views;
using ShooterEngine.GameCore.Lobby.RoomSelector.Views;
using ShooterEngine.GameCore.Lobby.SelectMode.Views;
using ShooterEngine.GameCore.Lobby.Shop.Bank.Views;
using ShooterEngine.GameCore.Lobby.Shop.Skins.Views;
using ShooterEngine.General.DailyTasks.Lobby.Views;
using ShooterEngine.General.MessageBox.Views;
using ShooterEngine.General.Offerwall.Common.Views;
using ShooterEngine.General.SettingsWindow.Views;
using UnityEngine;

namespace Infrastructures.MonoBehaviorStorages
{
    /// <summary>
    /// The class name is spelled with "Behaviour", unlike its file and the sibling storages, so any
    /// lookup by type must use this exact spelling.
    /// </summary>
    public class LobbyMonoBehaviourStorage
        : MonoBehaviour
    {
        public RoomSelectorControllerView RoomSelectorControllerView;
        public RoomCreatorControllerView RoomCreatorControllerView;
        public MessageBoxControllerView MessageBoxControllerView;
        public MapSelectorControllerView MapSelectorControllerView;
        public MainMenuView MainMenuView;
        public SettingsGeneralView SettingsGeneralView;
        public SettingsLanguageView SettingsLanguageView;
        public SettingsServerView SettingsServerView;
        public SettingsControlsView SettingsControlsView;
        public LobbyPlayerInfoView LobbyPlayerInfoView;
        /// <summary>
        /// The field is named after its type, which lives in the currency shop namespace.
        /// </summary>
        public DrawBalanceView DrawBalanceView;
        public LobbyWindowsView LobbyWindowsView;
        public ShopBankView ShopBankView;
        public ShopSkinsView ShopSkinsView;
        public ItemAwardWindowView ItemAwardWindowView;
        public SelectModeView SelectModeView;
        public PurchaseInProgressView PurchaseInProgressView;
        public LobbyAvatarInputView LobbyAvatarInputView;
        public DailyTasksWindowView DailyTasksWindowView;
        public DailyTaskSkipMessageView DailyTaskSkipMessageView;
        public RankWindowView RankWindowView;
        public OfferwallWindowView OfferwallWindowView;
        /// <summary>
        /// The field name leaves out "Lobby", which appears in its type name, and the scene
        /// reference is stored under this field name.
        /// </summary>
        public OfferwallInfoLobbyView OfferwallInfoView;
    }
}
