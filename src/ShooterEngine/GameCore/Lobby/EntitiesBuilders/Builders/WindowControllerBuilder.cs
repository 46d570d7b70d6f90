/*
 * Registers every lobby window controller under its window type, then starts the window state
 * machine and the lobby windows controller on MainMenu. Most controllers are added just as
 * resolved. The two settings controllers first receive their FSM states through SetFsmStates and
 * are registered after that. The final two calls run after all registrations, so the MainMenu
 * entry already exists when navigation begins.
 */
using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.General.SettingsWindow.Interfaces;
using Zenject;
using Engine.Extensions.WindowController.Interfaces;
using ShooterEngine.GameCore.Lobby.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Lobby.MainMenu.Interfaces;
using ShooterEngine.GameCore.Lobby.RoomCreator.Interfaces;
using ShooterEngine.GameCore.Lobby.SelectMode.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyWindows.Interfaces;
using ShooterEngine.GameCore.Lobby.Shop.Bank.Interfaces;
using ShooterEngine.GameCore.Lobby.Shop.Skins.Interfaces;
using ShooterEngine.GameCore.Lobby.PurchaseInProgress.Interfaces;
using ShooterEngine.GameCore.Lobby.Leagues.RankWindow.Interfaces;

namespace ShooterEngine.GameCore.Lobby.EntitiesBuilders.Builders
{
	public class WindowControllerBuilder : IWindowControllerBuilder
	{
		private readonly IWindowController<ELobbyWindowType> _windowController;
		private readonly DiContainer _container;

		public WindowControllerBuilder(IWindowController<ELobbyWindowType> windowController, DiContainer container)
		{
			_windowController = windowController;
			_container = container;
		}

		public void Build()
		{
			_windowController.AddWindow(ELobbyWindowType.RoomCreatorWindow,
				_container.Resolve<IRoomCreatorController>());
			_windowController.AddWindow(ELobbyWindowType.SettingsLanguage,
				_container.Resolve<ISettingsLanguageController>());
			_windowController.AddWindow(ELobbyWindowType.SettingsServer, _container.Resolve<ISettingsServerController>());
			_windowController.AddWindow(ELobbyWindowType.MainMenu, _container.Resolve<IMainMenu>());
			_windowController.AddWindow(ELobbyWindowType.ShopBank, _container.Resolve<IShopBankController>());
			_windowController.AddWindow(ELobbyWindowType.ShopSkins, _container.Resolve<IShopSkinsController>());
			_windowController.AddWindow(ELobbyWindowType.General, _container.Resolve<ILobbyWindowsController>());
			_windowController.AddWindow(ELobbyWindowType.SelectMode, _container.Resolve<ISelectModeController>());
			_windowController.AddWindow(ELobbyWindowType.PurchaseInProgress,
				_container.Resolve<IPurchaseInProgressController>());
			_windowController.AddWindow(ELobbyWindowType.RankWindow, _container.Resolve<IRankWindowController>());

			// The general settings controller is given its own state and MainMenu before
			// registration, so it already carries those states when it is added.
			var settingsGeneralController =
				_container.Resolve<ISettingsGeneralController<ELobbyWindowType>>();
			settingsGeneralController.SetFsmStates(ELobbyWindowType.SettingsGeneral, ELobbyWindowType.MainMenu);
			_windowController.AddWindow(ELobbyWindowType.SettingsGeneral, settingsGeneralController);

			// The controls settings controller receives its own state followed by SettingsGeneral
			// and MainMenu, in that order, before it is registered.
			var settingsControlsController =
				_container.Resolve<ISettingsControlsController<ELobbyWindowType>>();
			settingsControlsController.SetFsmStates(ELobbyWindowType.SettingsControlls, ELobbyWindowType.SettingsGeneral,
				ELobbyWindowType.MainMenu);
			_windowController.AddWindow(ELobbyWindowType.SettingsControlls, settingsControlsController);

			// The FSM and the lobby windows controller are both pointed at MainMenu, so the state
			// machine and the selected window start out in agreement.
			_container.Resolve<IWindowFSM<ELobbyWindowType>>().Initialize(ELobbyWindowType.MainMenu);
			_container.Resolve<ILobbyWindowsController>().SelectWindow(ELobbyWindowType.MainMenu);
		}
	}
}
