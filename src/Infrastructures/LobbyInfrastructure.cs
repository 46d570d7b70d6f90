/*
 * Builds the lobby scene's services on the views of the scene's LobbyMonoBehaviourStorage. It makes
 * a child DI container, which the shared container fills through Inject, and binds the lobby
 * windows and their state machine, mode select with its message box, the avatar, the offerwall and
 * the award window to it. It links each to its view, loads the maps, leagues and offers, builds
 * mode select and the windows (the main menu opens first), puts the player's skin on the stand
 * with a random weapon, and checks for an offer. Dispose releases the scene's mediator and the
 * services that hold subscriptions.
 */
using Engine.Extensions.AudioController.Controllers;
using Engine.Extensions.AudioController.Interfaces;
using Engine.Extensions.CurrencyStorage.Controllers;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.Infrastructure;
using Engine.LBV.Controllers;
using GameCore.Lobby.LobbyAvatarController.Implementations;
using GameCore.Lobby.LobbyAvatarInputController.Controllers;
using Infrastructures.MonoBehaviorStorages;
using ShooterEngine.GameCore.Lobby.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Controllers;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Interfaces;
using ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Implementations;
using ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.Leagues.RankWindow.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyAvatarController.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyWindows.Controllers;
using ShooterEngine.GameCore.Lobby.LobbyWindows.Interfaces;
using ShooterEngine.GameCore.Lobby.MainMenu.Interfaces;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.Matchmaking.Controllers;
using ShooterEngine.GameCore.Lobby.Matchmaking.Interafeces;
using ShooterEngine.GameCore.Lobby.PurchaseInProgress.Interfaces;
using ShooterEngine.GameCore.Lobby.RoomCreator.Interfaces;
using ShooterEngine.GameCore.Lobby.SelectMode.Controllers;
using ShooterEngine.GameCore.Lobby.SelectMode.Enums;
using ShooterEngine.GameCore.Lobby.SelectMode.Interfaces;
using ShooterEngine.GameCore.Lobby.Shop.Bank.Interfaces;
using ShooterEngine.GameCore.Lobby.Shop.Skins.Interfaces;
using ShooterEngine.GameCore.Login.Controllers;
using ShooterEngine.GameCore.Login.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Controllers;
using ShooterEngine.General.MessageBox.Enums;
using ShooterEngine.General.MessageBox.Interfaces;
using ShooterEngine.General.Offerwall.AppRuntime.Controllers;
using ShooterEngine.General.Offerwall.AppRuntime.Interfaces;
using ShooterEngine.General.Offerwall.Common.Controllers;
using ShooterEngine.General.Offerwall.Common.Enums;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Controllers;
using ShooterEngine.General.Offerwall.Storage.Interfaces;
using ShooterEngine.General.PlayerSettings.Controllers;
using ShooterEngine.General.PlayerSettings.Interfaces;
using ShooterEngine.General.Pool;
using ShooterEngine.General.Pool.Interfaces;
using ShooterEngine.General.SettingsWindow.Controllers;
using ShooterEngine.General.SettingsWindow.Enums;
using ShooterEngine.General.SettingsWindow.Interfaces;
using ShooterEngine.General.UiUtility;
using ShooterEngine.General.WindowFSM.Controllers;
using UnityEngine;
using Zenject;

namespace Infrastructures
{
	/// <summary>Sets up the lobby scene: its windows, mode select, the player's avatar, the offerwall and the award window.</summary>
	public class LobbyInfrastructure
		: InfrastructureTemplate
	{
		/// <summary>
		/// Per-scene container: every binding made in Initialization lives here, and Dispose
		/// resolves from it again, so it reaches the same instances that Initialization set up.
		/// </summary>
		private readonly DiContainer _container;
		/// <summary>
		/// Kept only so the app runtime can also be bound into the shared container, where the
		/// infrastructures of scenes built later can find it.
		/// </summary>
		private readonly SharedContainer _sharedContainer;

		/// <summary>
		/// The base class takes the IUnityAPI from the shared container, so one must be bound there
		/// before any scene's infrastructure is made; SceneEntryPoint's shared setup binds it.
		/// </summary>
		public LobbyInfrastructure(SharedContainer sharedContainer)
			: base(sharedContainer.Container.Resolve<IUnityAPI>())
		{
			_container = new DiContainer();
			_sharedContainer = sharedContainer;
			// This must come before Initialization: IUnityResourceProvider, IUnityAPI and
			// SharedData, which Initialization resolves, are not bound by any of the lobby's own
			// bindings.
			sharedContainer.Inject(_container);
		}

		public override void Initialization()
		{
			// The scene must hold a LobbyMonoBehaviourStorage, since every view bound below is
			// read from it; FindObjectOfType returns null when there is none.
			var storage = Object.FindObjectOfType<LobbyMonoBehaviourStorage>();

			// AsSingle keeps one instance per binding in this container and makes it on the first
			// Resolve, so binding order here does not matter, but every binding must exist before
			// something resolves it.
			_container.Bind<I2DAudioController>().To<AudioController2D>().AsSingle();
			_container.Bind<I3DAudioController>().To<AudioController3D>().AsSingle();
			_container.Bind<IAudioController>().To<SimpleAudioController>().AsSingle();
			_container.Bind<INicknameValidator>().To<NicknameValidator>().AsSingle();
			_container.Bind<IUiUtility>().To<UiUtility>().AsSingle();
			_container.Bind<IPoolWrapper>().To<PoolWrapper>().AsSingle();
			_container.Bind<IMessageBox>().To<MessageBoxController>().AsSingle();
			_container.Bind<IMapInfoDataProvider>().To<MapInfoDataProvider>().AsSingle();
			_container.Bind<IMatchmakingRules>().To<MatchmakingRules>().AsSingle();
			_container.Bind<ILeagueDataProvider>().To<LeagueDataProvider>().AsSingle();
			_container.Bind<IIconsDataProvider>().To<IconsDataProvider>().AsSingle();
			_container.Bind<IItemAwardWindowController>().To<ItemAwardWindowController>().AsSingle();
			_container.Bind<ILobbyAvatarInputController>().To<LobbyAvatarInputController>().AsSingle();
			_container.Bind<ILobbyAvatarController>().To<LobbyAvatarController>().AsSingle();

			// The currency storage is built at once with the resource provider from the shared
			// side and bound as that one object; its data is read by the Load call further down.
			_container.Bind<ICurrencyStorage<ECurrencyType>>().FromInstance(new CurrencyStorage<ECurrencyType>(_container.Resolve<IUnityResourceProvider>()));
			// Launches are counted once a run: the first lobby makes the app runtime and keeps it in
			// the shared container, which hands it to the lobbies after it.
			if (!_container.HasBinding<IAppRuntime>())
			{
				var appRuntime = new AppRuntimeController();
				appRuntime.Initialize();
				_sharedContainer.Container.Bind<IAppRuntime>().FromInstance(appRuntime);
				_container.Bind<IAppRuntime>().FromInstance(appRuntime);
				// The play time is saved on each pause and on quit, in whichever scene the app then is.
				var runMediator = _container.Resolve<IUnityAPI>().CreateEventMediator();
				// The cast needs the mediator to be a Component; keeping it across scene loads
				// lets it outlive this lobby's Dispose.
				Object.DontDestroyOnLoad((Component)runMediator);
				// Both casts need the app runtime to implement the pause listener and the quit
				// listener interfaces, or they throw InvalidCastException.
				runMediator.Register((IApplicationPauseListener)appRuntime);
				runMediator.Register((IApplicationQuitListener)appRuntime);
			}

			_container.Bind<IOfferwallController>().To<OfferwallController>().AsSingle();
			_container.Bind<IOfferwallDataProvider>().To<OfferwallDataProvider>().AsSingle();
			_container.Bind<IOfferwallStorage>().To<OfferwallStorage>().AsSingle();
			_container.Bind<IOfferwallWindowController>().To<OfferwallWindowController>().AsSingle();
			_container.Bind<IOfferwallInfoController>().To<OfferwallInfoControllerLobby>().AsSingle();
			_container.Bind<IPlayerSettingsDataProvider>().To<PlayerSettingsDataProvider>().AsSingle();

			// One window controller object backs both the window controller binding and the
			// LobbyWindowFsm, so state changes and direct window calls act on the same set of
			// windows.
			var windowController = new WindowControllerGame<ELobbyWindowType>();
			_container.Bind<IWindowController<ELobbyWindowType>>().FromInstance(windowController);
			_container.Bind<IWindowFSM<ELobbyWindowType>>().FromInstance(new LobbyWindowFsm(windowController));
			// AsCached gives each of these windows its own instance of the one window class.
			_container.Bind<IRoomCreatorController>().To<LobbyWindowController>().AsCached();
			_container.Bind<ISettingsLanguageController>().To<LobbyWindowController>().AsCached();
			_container.Bind<ISettingsServerController>().To<LobbyWindowController>().AsCached();
			_container.Bind<IMainMenu>().To<LobbyWindowController>().AsCached();
			_container.Bind<IShopBankController>().To<LobbyWindowController>().AsCached();
			_container.Bind<IShopSkinsController>().To<LobbyWindowController>().AsCached();
			_container.Bind<ILobbyWindowsController>().To<LobbyWindowsController>().AsSingle();
			_container.Bind<ISelectModeController>().To<SelectModeController>().AsSingle();
			_container.Bind<IPurchaseInProgressController>().To<LobbyWindowController>().AsCached();
			_container.Bind<IRankWindowController>().To<LobbyWindowController>().AsCached();
			// The settings controllers are typed by ELobbyWindowType, the same key as the window
			// controller and state machine above.
			_container.Bind<ISettingsGeneralController<ELobbyWindowType>>().To<SettingsGeneralController<ELobbyWindowType>>().AsSingle();
			_container.Bind<ISettingsControlsController<ELobbyWindowType>>().To<SettingsControlsController<ELobbyWindowType>>().AsSingle();
			// The two builders are bound like services and do nothing until Build is called on
			// them below.
			_container.Bind<IWindowControllerBuilder>().To<WindowControllerBuilder>().AsSingle();
			_container.Bind<ISelectModeControllerBuilder>().To<SelectModeControllerBuilder>().AsSingle();

			// Resolve returns the one instance kept for its binding, making it if needed, and Bind
			// ties it to its view for that logic unit enum; any later resolve in this scene gets
			// that same bound instance.
			_container.Resolve<IMessageBox>().Bind<EMessageBoxLogicUnit>(storage.MessageBoxControllerView);
			_container.Resolve<IRoomCreatorController>().Bind<EWindowLogicUnit>(storage.RoomCreatorControllerView);
			_container.Resolve<ISettingsLanguageController>().Bind<EWindowLogicUnit>(storage.SettingsLanguageView);
			_container.Resolve<ISettingsServerController>().Bind<EWindowLogicUnit>(storage.SettingsServerView);
			_container.Resolve<IMainMenu>().Bind<EWindowLogicUnit>(storage.MainMenuView);
			_container.Resolve<IShopBankController>().Bind<EWindowLogicUnit>(storage.ShopBankView);
			_container.Resolve<IShopSkinsController>().Bind<EWindowLogicUnit>(storage.ShopSkinsView);
			_container.Resolve<ILobbyWindowsController>().Bind<EWindowLogicUnit>(storage.LobbyWindowsView);
			_container.Resolve<ISelectModeController>().Bind<EWindowLogicUnit>(storage.SelectModeView);
			// Mode select, settings general and settings controls each get two Bind calls on one
			// view, one per logic unit enum; both calls reach the same object because the bindings
			// are AsSingle.
			_container.Resolve<ISelectModeController>().Bind<ESelectModeLogicUnit>(storage.SelectModeView);
			_container.Resolve<IPurchaseInProgressController>().Bind<EWindowLogicUnit>(storage.PurchaseInProgressView);
			_container.Resolve<IRankWindowController>().Bind<EWindowLogicUnit>(storage.RankWindowView);
			_container.Resolve<ISettingsGeneralController<ELobbyWindowType>>().Bind<EWindowLogicUnit>(storage.SettingsGeneralView);
			_container.Resolve<ISettingsGeneralController<ELobbyWindowType>>().Bind<ESettingsGeneralLogicUnit>(storage.SettingsGeneralView);
			_container.Resolve<ISettingsControlsController<ELobbyWindowType>>().Bind<EWindowLogicUnit>(storage.SettingsControlsView);
			_container.Resolve<ISettingsControlsController<ELobbyWindowType>>().Bind<ESettingsControlsLogicUnit>(storage.SettingsControlsView);
			_container.Resolve<IItemAwardWindowController>().Bind<EItemAwardWindowLogicUnity>(storage.ItemAwardWindowView);
			_container.Resolve<IOfferwallWindowController>().Bind<EOfferwallWindowLogicUnit>(storage.OfferwallWindowView);
			_container.Resolve<IOfferwallInfoController>().Bind<EOfferwallInfoLogicUnit>(storage.OfferwallInfoView);
			_container.Resolve<ILobbyAvatarInputController>().Bind<ELobbyAvatarInputLogicUnit>(storage.LobbyAvatarInputView);
			// The avatar input view gets the UI utility handed over directly rather than through a
			// container binding.
			storage.LobbyAvatarInputView.SetDependencies(_container.Resolve<IUiUtility>());

			// Saved data and the JSON tables are loaded after every view is bound and before
			// either builder runs.
			_container.Resolve<ICurrencyStorage<ECurrencyType>>().Load();
			_container.Resolve<IMapInfoDataProvider>().LoadData("Jsons/MapsInfo");
			_container.Resolve<ILeagueDataProvider>().LoadData("Jsons/Leagues");
			_container.Resolve<IOfferwallDataProvider>().LoadData("Jsons/Offerwall");
			_container.Resolve<IPlayerSettingsDataProvider>().Load();
			// The offerwall storage is set up only after the offerwall table has been loaded two
			// lines above.
			_container.Resolve<IOfferwallStorage>().Initialization();

			_container.Resolve<ISelectModeControllerBuilder>().Build();
			_container.Resolve<IWindowControllerBuilder>().Build();
			// The general settings controller is initialized after both builds have finished.
			_container.Resolve<ISettingsGeneralController<ELobbyWindowType>>().Initialize();

			// The skin comes from the pool like the weapons it holds; the model's animation view
			// wakes when the model is shown, before a weapon is chosen.
			var skinName = _container.Resolve<SharedData>().SkinName;
			var avatarController = _container.Resolve<ILobbyAvatarController>();
			// The skin name from SharedData is the key throughout: the pool spawns the model by
			// it, the avatar controller stores the model under it, and SelectModel picks the model
			// by it.
			var model = _container.Resolve<IPoolWrapper>().Spawn(skinName, Vector3.zero, null);
			avatarController.AddPlayerModel(skinName, model);
			model.SetActive(true);
			avatarController.SelectModel(skinName);

			// The lobby ignores whether an offer was found; the callback does nothing with the
			// result.
			_container.Resolve<IOfferwallController>().CheckOffersAndShowButton(offerFound => { });
		}

		public override void Dispose()
		{
			// Base cleanup runs before these three services are disposed.
			base.Dispose();

			// Each of these bindings is AsSingle, so Resolve hands back the instance made during
			// Initialization rather than a new one.
			_container.Resolve<IOfferwallInfoController>().Dispose();
			_container.Resolve<IItemAwardWindowController>().Dispose();
			_container.Resolve<IAudioController>().Dispose();
		}
	}
}
