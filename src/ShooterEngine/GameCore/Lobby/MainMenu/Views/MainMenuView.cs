/*
 * Connects the main menu's UI to its window logic. BinderInitialize turns the menu's root object
 * on for Show and off for Close. It also makes each button send OpenPress with the window type
 * that button names. Buttons do nothing from this code until BinderInitialize runs. A second call
 * adds every listener again, so one click would then send OpenPress twice.
 */
using Engine.Extensions.WindowController.Enums;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Lobby.MainMenu.Views
{
    /// <summary>The lobby's main menu: a button for each window a player opens from it.</summary>
    public class MainMenuView : MonoBehaviour, IView<EWindowLogicUnit>
    {
        /// <summary>
        /// Root of the menu. Show and Close toggle only this object's active state, not the
        /// component's own GameObject.
        /// </summary>
        [SerializeField] private GameObject _window;
        [SerializeField] private Button _selectModeButton;
        [SerializeField] private Button _roomCreatorButton;
        [SerializeField] private Button _settingsGeneralButton;
        [SerializeField] private Button _settingsControlsButton;
        [SerializeField] private Button _settingsLanguageButton;
        [SerializeField] private Button _settingsServerButton;
        [SerializeField] private Button _shopBankButton;
        [SerializeField] private Button _shopSkinsButton;
        [SerializeField] private Button _rankButton;

        /// <summary>
        /// Kept in a field because the button handlers run later and send their events through it.
        /// </summary>
        private IBinder<EWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<EWindowLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EWindowLogicUnit.Show, someObject => _window.SetActive(true));
            _binder.AddListenerObject(EWindowLogicUnit.Close, someObject => _window.SetActive(false));
            // Each button maps to one ELobbyWindowType. MainMenu, General and PurchaseInProgress
            // get no button here, so the menu cannot open them.
            OpensWindow(_selectModeButton, ELobbyWindowType.SelectMode);
            OpensWindow(_roomCreatorButton, ELobbyWindowType.RoomCreatorWindow);
            OpensWindow(_settingsGeneralButton, ELobbyWindowType.SettingsGeneral);
            OpensWindow(_settingsControlsButton, ELobbyWindowType.SettingsControlls);
            OpensWindow(_settingsLanguageButton, ELobbyWindowType.SettingsLanguage);
            OpensWindow(_settingsServerButton, ELobbyWindowType.SettingsServer);
            OpensWindow(_shopBankButton, ELobbyWindowType.ShopBank);
            OpensWindow(_shopSkinsButton, ELobbyWindowType.ShopSkins);
            OpensWindow(_rankButton, ELobbyWindowType.RankWindow);
        }

        private void OpensWindow(Button button, ELobbyWindowType windowType)
        {
            // windowType is captured separately for each call, so each button sends its own type
            // as the OpenPress payload. _binder is read at click time.
            button.onClick.AddListener(() => _binder.InvokeEvent(EWindowLogicUnit.OpenPress, windowType));
        }
    }
}
