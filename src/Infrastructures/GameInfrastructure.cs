/*
 * Sets up one match in the game scene and tears it down again. Initialization fills a new Zenject
 * container with singleton bindings and builds a few services by hand. It then links controllers
 * to the views held by the scene's GameMonoBehaviorStorage and the main camera, loads JSON data
 * and creates the local player. That player character goes to the builders and initializers, after
 * which analytics, disconnect handling and per-frame updates are wired up. Leaving through
 * IGameSceneLogic.OnExit, or an exception during setup, ends in Dispose, which removes the update
 * handlers and disposes the resolved services, the shared container and the game mode state.
 */
using System;
using Engine.Extensions.AudioController.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.AudioController.Interfaces;
using Engine.Extensions.CurrencyStorage.Controllers;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.Infrastructure;
using Engine.LBV.Controllers;
using Engine.PluginWrappers.IAPs.Interfaces;
using Engine.PluginWrappers.Localization.Interfaces;
using GameCore.Game.Common.BattleResults.Controllers;
using GameCore.Game.Common.CameraControllerSwitcher.Controllers;
using GameCore.Game.Common.CameraControllerSwitcher.Controllers.Builders;
using GameCore.Game.Common.Characters.Bots.Implementations;
using GameCore.Game.Common.Characters.Containers.Builders;
using GameCore.Game.Common.Characters.Player.Controller.Factories;
using GameCore.Game.Common.EntitiesBuilders.Builders;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers;
using GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers;
using General.Enums;
using Infrastructures.CompositionRoots.Implementations;
using Infrastructures.CompositionRoots.Interfaces;
using Infrastructures.MonoBehaviorStorages;
using Network.Interfaces;
using Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders;
using Shared.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattlePerfomace.Controllers;
using ShooterEngine.GameCore.Game.Common.BattlePerfomace.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Controllers;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Implementations;
using ShooterEngine.GameCore.Game.Common.Barrels.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Controllers;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Enums;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraShaker.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Controller;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Controller.Builders;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Controller.Factories;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Builders;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Factories;
using ShooterEngine.GameCore.Game.Common.CrosshairHit.Controllers;
using ShooterEngine.GameCore.Game.Common.CrosshairHit.Interfaces;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;
using ShooterEngine.GameCore.Game.Common.DropItems.Implementations;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Enums;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Controllers;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Views;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Controllers;
using ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Controller;
using ShooterEngine.GameCore.Game.Common.GameRound.Enums;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Controllers;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Enums;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameTimeProvider;
using ShooterEngine.GameCore.Game.Common.HudController.Controllers;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Implementations;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using ShooterEngine.GameCore.Game.Common.KillCamera.Controller;
using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Controllers;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Controller;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Controllers;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;
using ShooterEngine.GameCore.Game.Common.TabMenu.Controllers;
using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.View;
using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Implementations;
using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Controllers.Factories;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Login.Controllers;
using ShooterEngine.GameCore.Login.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.DailyTasks.General.Controllers;
using ShooterEngine.General.DailyTasks.General.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Controllers;
using ShooterEngine.General.MessageBox.Enums;
using ShooterEngine.General.MessageBox.Interfaces;
using ShooterEngine.General.Offerwall.Common.Controllers;
using ShooterEngine.General.Offerwall.Common.Enums;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Controllers;
using ShooterEngine.General.Offerwall.Storage.Interfaces;
using ShooterEngine.General.PlayerSettings.Controllers;
using ShooterEngine.General.PlayerSettings.Interfaces;
using ShooterEngine.General.Pool;
using ShooterEngine.General.Pool.Interfaces;
using ShooterEngine.General.ScreenFade.Controllers;
using ShooterEngine.General.ScreenFade.Enums;
using ShooterEngine.General.ScreenFade.Interfaces;
using ShooterEngine.General.SettingsWindow.Controllers;
using ShooterEngine.General.SettingsWindow.Enums;
using ShooterEngine.General.SettingsWindow.Interfaces;
using ShooterEngine.General.UiUtility;
using ShooterEngine.General.WindowFSM.Controllers;
using UnityEngine;
using Zenject;

namespace Infrastructures
{
    /// <summary>
    /// Owns the container for one game scene. UnityEventMediator is not declared in this class but
    /// is used unqualified below, so it is inherited from InfrastructureTemplate. The base class
    /// also supplies the Dispose that this class calls after removing its own update handlers.
    /// </summary>
    public class GameInfrastructure : InfrastructureTemplate
    {
        /// <summary>
        /// A container used only by this scene. Every binding made in Initialization is placed
        /// here. Each AsSingle binding returns the same instance on every Resolve, so Dispose can
        /// reach the very objects that Initialization set up and subscribed.
        /// </summary>
        private readonly DiContainer _container;
        /// <summary>
        /// Kept so that Dispose can dispose the shared container once the scene's own services are
        /// released.
        /// </summary>
        private readonly SharedContainer _sharedContainer;
        
        /// <summary>
        /// Null until the game mode state is built near the end of Initialization. It stays null if
        /// setup throws before that point, which is why Dispose disposes it through the
        /// null-conditional operator.
        /// </summary>
        private IGameModeState _currentGameModeState;

        /// <summary>
        /// The base template receives the IUnityAPI instance resolved from the shared container,
        /// not from the new scene container.
        /// </summary>
        public GameInfrastructure(SharedContainer sharedContainer) : base(sharedContainer.Container.Resolve<IUnityAPI>())
        {
            _container = new DiContainer();
            _sharedContainer = sharedContainer;
            
            // Runs in the constructor, before Initialization. Initialization resolves types that
            // this class never binds itself, such as SharedData, IAnalyticsEvents,
            // INetworkConnector and IUnityResourceProvider, and it does so only after this call.
            sharedContainer.Inject(_container);
        }

        /// <summary>
        /// All setup steps run inside one try block. Any exception skips the rest of setup and goes
        /// to the catch handler. That includes a Resolve of an unbound type, which Zenject reports
        /// by throwing.
        /// </summary>
        public override void Initialization()
        {
			try
			{
				// Looks up the scene object that holds every view and transform used below. If the
				// scene has none, the lookup returns null, and at the latest the first view access
				// throws and is handled by the catch block.
				var monoBehaviorStorage = UnityEngine.Object.FindObjectOfType<GameMonoBehaviorStorage>();

				// The currency storage is constructed right away, so IUnityResourceProvider must
				// already be resolvable when this line runs. The storage is bound as an instance,
				// and its Load is called only later, once all views are linked.
				_container.Bind<ICurrencyStorage<ECurrencyType>>().FromInstance(new CurrencyStorage<ECurrencyType>(_container.Resolve<IUnityResourceProvider>()));
				
				_container.Bind<GameMonoBehaviorStorage>().FromInstance(monoBehaviorStorage);

				// AsSingle defers construction until the first Resolve. Bindings can therefore
				// appear in any order relative to their dependencies, provided everything a type
				// needs is bound before the first Resolve that builds it.
				_container.Bind<I2DAudioController>().To<AudioController2D>().AsSingle();
				_container.Bind<I3DAudioController>().To<AudioController3D>().AsSingle();
				_container.Bind<IAudioController>().To<SimpleAudioController>().AsSingle();

				// Binds the inherited mediator so that services built by the container receive the
				// same object that Register and OnUpdate use at the end of setup.
				_container.Bind<IUnityEventMediator>().FromInstance(UnityEventMediator);

				// The controller type is written out in full because only the Enums and Interfaces
				// namespaces of InputController are imported.
				_container.Bind<IInputController>().To<GameCore.Game.Common.InputController.Controllers.InputController>().AsSingle();

				_container.Bind<IPlayerFactory>().To<PlayerFactory>().AsSingle();
				_container.Bind<IPlayerViewsFactory>().To<PlayerViewsFactory>().AsSingle();
				_container.Bind<IPlayerBuilder>().To<PlayerBuilder>().AsSingle();

				_container.Bind<ICharactersStorage>().To<CharactersStorage>().AsSingle();
				_container.Bind<ICharacterEvents>().To<CharacterEvents>().AsSingle();
				_container.Bind<ICharacterEventsBinder>().To<CharacterEventBinder>().AsSingle();

				_container.Bind<IAvatarsContainerBuilder>().To<AvatarsContainerBuilder>().AsSingle();

				_container.Bind<IPlayerNetworkContainerBuilder>().To<PlayerNetworkContainerBuilder>().AsSingle();

				_container.Bind<IPlayerSpawnerBehavior>().To<PlayerSpawnerBehavior>().AsSingle();

				_container.Bind<IDecalController>().To<DecalController>().AsSingle();

				_container.Bind<IPoolWrapper>().To<PoolWrapper>().AsSingle();
				
				_container.Bind<IGameSceneLogic>().To<GameSceneLogic>().AsSingle();

				_container.Bind<IGameObjectParentStorage>().To<GameObjectParentStorage>().AsSingle();
				
				_container.Bind<IPlayersTableController>().To<PlayersTableController>().AsSingle();
				
				_container.Bind<IGameEventsInfoController>().To<GameEventsInfoController>().AsSingle();
				
				_container.Bind<IScreenFadeController>().To<ScreenFadeController>().AsSingle();

				_container.Bind<IHudController>().To<HudController>().AsSingle();

				_container.Bind<IHittingScreenDrawable>().To<HittingScreenController>().AsSingle();

				_container.Bind<IMessageBox>().To<MessageBoxController>().AsSingle();

				_container.Bind<IGameRoundController>().To<GameRoundController>().AsSingle();
				// Two round controllers are bound side by side. Both are told GameOver on exit,
				// both feed the round-in-progress check given to analytics, and both are
				// registered for pause events and per-frame updates.
				_container.Bind<IGameRoundLandingAreaController>().To<GameRoundLandingAreaController>().AsSingle();

				_container.Bind<IGameSceneBuilder>().To<GameSceneBuilder>().AsSingle();

				_container.Bind<IMapInfoDataProvider>().To<MapInfoDataProvider>().AsSingle();

				_container.Bind<ICameraControllerSwitcher>().To<CameraControllerSwitcher>().AsSingle();
				_container.Bind<ICameraControllerSwitcherBuilder>().To<CameraControllerSwitcherBuilder>().AsSingle();

				
				_container.Bind<IParachuteFactory>().To<ParachuteFactory>().AsSingle();
				
				_container.Bind<IBotFactory>().To<BotFactory>().AsSingle();
				_container.Bind<IBotViewsFactory>().To<BotViewsFactory>().AsSingle();
				_container.Bind<IBotSpawner>().To<BotSpawner>().AsSingle();
				_container.Bind<IBotManager>().To<BotManager>().AsSingle();
				_container.Bind<IBotBuilder>().To<BotBuilder>().AsSingle();
				_container.Bind<IBotMediator>().To<BotMediator>().AsSingle();
				_container.Bind<IBotNamesProvider>().To<BotNamesProvider>().AsSingle();
				_container.Bind<IBotManagerUi>().To<BotManagerUiController>().AsSingle();
				
				_container.Bind<ITabMenuController>().To<TabMenuController>().AsSingle();

				// The bot sync pair is wired up later: its send and receive events are bound after
				// the player exists, the sender is registered with the mediator, and both are
				// disposed in Dispose.
				_container.Bind<IBotSyncSender>().To<BotSyncSender>().AsSingle();
				_container.Bind<IBotSyncReceiver>().To<BotSyncReceiver>().AsSingle();
				
				_container.Bind<IDropItemFactory>().To<DropItemFactory>().AsSingle();
				// The drop-item sync manager is initialized after the builders run. The drop-item
				// mediator is disposed in Dispose alongside it.
				_container.Bind<IDropItemSyncManager>().To<DropItemSyncManager>().AsSingle();
				
				_container.Bind<IDropItemMediator>().To<DropItemMediator>().AsSingle();

				_container.Bind<IDropItemSpawner>().To<DropItemSpawner>().AsSingle();
				
				_container.Bind<IBattleResultsController>().To<BattleResultsController>().AsSingle();

				_container.Bind<IBattleResultsPerson>().To<BattleResultsPersonController>().AsSingle();

				_container.Bind<IAidKitsDataProvider>().To<AidKitsDataProvider>().AsSingle();
				_container.Bind<IAidKitsFactory>().To<AidKitsFactory>().AsSingle();

				_container.Bind<IAmmoDataProvider>().To<AmmoDataProvider>().AsSingle();
				_container.Bind<IAmmoFactory>().To<AmmoFactory>().AsSingle();

				_container.Bind<IArmorController>().To<ArmorController>().AsSingle();
				_container.Bind<IArmorDataProvider>().To<ArmorDataProvider>().AsSingle();
				_container.Bind<IArmorFactory>().To<ArmorFactory>().AsSingle();

				_container.Bind<IBulletFactory>().To<BulletFactory>().AsSingle();

				_container.Bind<IGrenadeDataProvider>().To<GrenadeDataProvider>().AsSingle();
				_container.Bind<IGrenadeFactory>().To<GrenadeFactory>().AsSingle();

				_container.Bind<IInventoryFactory>().To<InventoryFactory>().AsSingle();
				_container.Bind<IInventoryItemFactory>().To<InventoryItemFactory>().AsSingle();

				_container.Bind<IWeaponDataProvider>().To<WeaponDataProvider>().AsSingle();
				_container.Bind<IWeaponFactory>().To<WeaponFactory>().AsSingle();

				_container.Bind<IWeaponsContainerBuilder>().To<WeaponsContainerBuilder>().AsSingle();

				_container.Bind<IWeaponSelectorBuilder>().To<WeaponSelectorBuilder>().AsSingle();

				_container.Bind<IInventoryWindow>().To<InventoryWindowController>().AsSingle();

				// Created by hand and bound as an instance. GameWindowFsm below resolves this same
				// object through IWindowController<EGameWindowType>.
				var windowController = new WindowControllerGame<EGameWindowType>();
				_container.Bind<IWindowController<EGameWindowType>>().FromInstance(windowController);

				_container.Bind<ITakeBackpackWindowController>().To<TakeBackpackWindowController>().AsSingle();

				_container.Bind<ICrosshairHitController>().To<CrosshairHitController>().AsSingle();

				_container.Bind<ICameraShaker>().To<CameraShaker>().AsSingle();

				_container.Bind<IAliveCounterBehavior>().To<AliveCounterBehavior>().AsSingle();

				// The five typed spawn point providers, bound here along with the walking-camera
				// one below, are linked to their views in the binding block.
				// ISpawnPointProvidersContainer.Initialize is called only after those links exist.
				_container.Bind<ISpawnPointProviderPlayer>().To<SpawnPointProviderPlayerController>().AsSingle();
				_container.Bind<ISpawnPointProviderDropItem>().To<SpawnPointProviderDropItemController>().AsSingle();
				_container.Bind<ISpawnPointProviderAirplane>().To<SpawnPointProviderAirplaneController>().AsSingle();
				_container.Bind<ISpawnPointProviderLandingArea>().To<SpawnPointProviderLandingAreaController>().AsSingle();
				
				_container.Bind<ISpawnPointProviderWalkingCamera>().To<SpawnPointProviderWalkingCameraController>().AsSingle();
				
				_container.Bind<ISpawnPointProvidersContainer>().To<SpawnPointProvidersContainer>().AsSingle();
				
				_container.Bind<IBattlePerfomanceController>().To<BattlePerfomanceController>().AsSingle();
				
				_container.Bind<IDeathAreaController>().To<DeathAreaController>().AsSingle();

				_container.Bind<IRadar>().To<RadarController>().AsSingle();
				_container.Bind<IFullScreenMap>().To<FullScreenMapController>().AsSingle();

				_container.Bind<IBotsDispersionDataProvider>().To<BotsDispersionDataProvider>().AsSingle();

				_container.Bind<IWeaponDefaultSelector>().To<WeaponDefaultSelector>().AsSingle();
				_container.Bind<IKillCameraController>().To<KillCameraController>().AsSingle();

				_container.Bind<IWalkingCamera>().To<WalkingCameraController>().AsSingle();

				_container.Bind<IFollowingCamera>().To<FollowingCameraController>().AsSingle();

				_container.Bind<IUiLayoutDataProvider>().To<UiLayoutDataProvider>().AsSingle();

				_container.Bind<IDamageIndicator>().To<DamageIndicatorController>().AsSingle();
				
				// Bind builders
				_container.Bind<IHudControllerBuilder>().To<HudControllerBuilder>().AsSingle();
				_container.Bind<INetworkDisconnectBuilder>().To<GameNetworkRulesBuilder>().AsSingle();
				_container.Bind<IWindowControllerBuilder>().To<WindowControllerBuilder>().AsSingle();
				_container.Bind<IAudioControllerBuilder>().To<AudioControllerBuilder>().AsSingle();
				_container.Bind<IDisconnectEventBuilder>().To<DisconnectEventBuilder>().AsSingle();
				_container.Bind<IGameModeStateBuilder>().To<GameModeStateBuilder>().AsSingle();
				_container.Bind<ITabMenuBuilder>().To<TabMenuBuilder>().AsSingle();
				_container.Bind<IWalkingCameraBuilder>().To<WalkingCameraBuilder>().AsSingle();
				_container.Bind<IUiLayoutDataProviderBuilder>().To<UiLayoutDataProviderBuilder>().AsSingle();
				_container.Bind<IMapBuilder>().To<MapBuilder>().AsSingle();
				_container.Bind<IDeathAreaDataProvider>().To<DeathAreaDataProvider>().AsSingle();
				_container.Bind<INicknameValidator>().To<NicknameValidator>().AsSingle();
				_container.Bind<IDailyTasksDataProvider>().To<DailyTasksDataProvider>().AsSingle();
				_container.Bind<IDailyTasksProgressStorage>().To<DailyTasksProgressStorage>().AsSingle();
				_container.Bind<IUiUtility>().To<UiUtility>().AsSingle();
				_container.Bind<IPlayerKillsAndDeathsSaver>().To<PlayerKillsAndDeathsSaver>().AsSingle();
				_container.Bind<IOfferwallController>().To<OfferwallController>().AsSingle();
				_container.Bind<IOfferwallDataProvider>().To<OfferwallDataProvider>().AsSingle();
				_container.Bind<IOfferwallStorage>().To<OfferwallStorage>().AsSingle();
				_container.Bind<IIconsDataProvider>().To<IconsDataProvider>().AsSingle();
				_container.Bind<IOfferwallWindowController>().To<OfferwallWindowController>().AsSingle();
				_container.Bind<IBarrelsInfoDataProvider>().To<BarrelsInfoDataProvider>().AsSingle();
				_container.Bind<IPlayerSettingsDataProvider>().To<PlayerSettingsDataProvider>().AsSingle();
				_container.Bind<IOfferwallInfoController>().To<OfferwallInfoControllerGame>().AsSingle();
				_container.Bind<IBattleResultsBuilder>().To<BattleResultsBuilder>().AsSingle();
				_container.Bind<IABTestsCompositionRoot>().To<ABTestsCompositionRoot>().AsSingle();
				_container.Bind<IGameTimeProvider>().To<GameTimeProvider>().AsSingle();
				
				_container.Bind<IBarrelsFactory>().To<BarrelsFactory>().AsSingle();
				_container.Bind<IBarrelsStorage>().To<BarrelsStorage>().AsSingle();
				_container.Bind<ISpawnPointProviderBarrels>().To<SpawnPointProviderBarrelsController>().AsSingle();
				_container.Bind<IBarrelsSpawner>().To<BarrelsSpawner>().AsSingle();

				// Built by hand after all bindings are registered. It receives the window
				// controller bound above and the input controller singleton, and it is then bound
				// as an instance so that later Resolve calls return this same FSM.
				var windowFSM = new GameWindowFsm(_container.Resolve<IWindowController<EGameWindowType>>(), _container.Resolve<IInputController>());
				_container.Bind<IWindowFSM<EGameWindowType>>().FromInstance(windowFSM);

				// Constructed directly with the FSM object, not a resolved one, together with
				// resolved services that must already be bound. It is bound as an instance, linked
				// to its view further down, and initialized once the builders have run.
				var SettingsGeneralController = new SettingsGeneralController<EGameWindowType>(windowFSM, _container.Resolve<INicknameValidator>(), _container.Resolve<SharedData>(), _container.Resolve<IAudioController>(), _container.Resolve<IAnalyticsEvents>());
				_container.Bind<ISettingsGeneralController<EGameWindowType>>().FromInstance(SettingsGeneralController);

				// Built the same way as the general settings controller, but without the nickname
				// validator, and bound as an instance for the view binding below.
				var SettingsControlsController = new SettingsControlsController<EGameWindowType>(windowFSM, _container.Resolve<IAudioController>(), _container.Resolve<SharedData>(), _container.Resolve<IAnalyticsEvents>());
				_container.Bind<ISettingsControlsController<EGameWindowType>>().FromInstance(SettingsControlsController);


				// Compose receives the whole scene container. It runs after every binding in this
				// method is registered and before any controller is linked to a view.
				_container.Resolve<IABTestsCompositionRoot>().Compose(_container);


				// Each Bind here links a resolved singleton to the matching view from the scene
				// storage. The enum type argument selects the logic unit. A null view field in the
				// storage is passed straight through.
				_container.Resolve<IInputController>().Bind<EInputLogicUnit>(monoBehaviorStorage.InputControllerView);
				_container.Resolve<IGameSceneLogic>().Bind<EGameSceneLogicUnit>(monoBehaviorStorage.GameSceneLogicView);
				_container.Resolve<IPlayersTableController>().Bind<EPlayersTableLogicUnit>(monoBehaviorStorage.PlayersTableControllerView);
				_container.Resolve<IGameEventsInfoController>().Bind<EGameEventsInfoLogicUnit>(monoBehaviorStorage.GameEventsInfoView);
				_container.Resolve<IDecalController>().Bind<EDecalLogicUnit>(monoBehaviorStorage.DecalControllerView);

				_container.Resolve<IScreenFadeController>().Bind<EScreenFadeLogicUnit>(monoBehaviorStorage.ScreenFadeView);

				_container.Resolve<IHudController>().Bind<EHudControllerLogicUnit>(monoBehaviorStorage.HudControllerView);
				_container.Resolve<IHittingScreenDrawable>().Bind<EHittingScreenDrawableLogicUnit>(monoBehaviorStorage.HittingScreenControllerView);

				_container.Resolve<IMessageBox>().Bind<EMessageBoxLogicUnit>(monoBehaviorStorage.MessageBoxControllerView);

				_container.Resolve<IGameRoundController>().Bind<EGameRoundLogicUnit>(monoBehaviorStorage.GameRoundTimerView);
				_container.Resolve<IGameRoundLandingAreaController>().Bind<EGameRoundLandingAreaLogicUnit>(monoBehaviorStorage.GameRoundLandingAreaTimerView);

				_container.Resolve<ITabMenuController>().Bind<ETabMenuLogicUnit>(monoBehaviorStorage.TabMenuControllerView);

				_container.Resolve<IBattleResultsController>().Bind<EBattleResultsLogicUnit>(monoBehaviorStorage.BattleResultsView);
				_container.Resolve<IBattleResultsPerson>().Bind<EBattleResultsPersonLogicUnit>(monoBehaviorStorage.BattleResultsPersonView);

				_container.Resolve<IInventoryWindow>().Bind<EInventoryWindowLogicUnit>(monoBehaviorStorage.InventoryWindowView);

				_container.Resolve<ITakeBackpackWindowController>().Bind<ETakeBackpackWindowLogicUnit>(monoBehaviorStorage.TakeBackpackWindowView);

				// Links every spawn point provider to its view before
				// ISpawnPointProvidersContainer.Initialize runs further down.
				_container.Resolve<ISpawnPointProviderPlayer>().Bind<ESpawnPointProviderPlayerLogicUnit>(monoBehaviorStorage.SpawnPointProviderPlayerView);
				_container.Resolve<ISpawnPointProviderLandingArea>().Bind<ESpawnPointProviderLandingAreaLogicUnit>(monoBehaviorStorage.SpawnPointProviderLandingAreaView);
				_container.Resolve<ISpawnPointProviderDropItem>().Bind<ESpawnPointProviderDropItemLogicUnit>(monoBehaviorStorage.SpawnPointProviderDropItemView);
				_container.Resolve<ISpawnPointProviderAirplane>().Bind<ESpawnPointProviderAirplaneLogicUnit>(monoBehaviorStorage.SpawnPointProviderAirplaneView);
				_container.Resolve<ISpawnPointProviderWalkingCamera>().Bind<ESpawnPointProviderWalkingCameraLogicUnit>(monoBehaviorStorage.SpawnPointProviderWalkingCameraView);

				_container.Resolve<IRadar>().Bind<ERadarLogicUnit>(monoBehaviorStorage.RadarView);
				_container.Resolve<IFullScreenMap>().Bind<EFullScreenMapLogicUnit>(monoBehaviorStorage.FullScreenMapView);

				_container.Resolve<IKillCameraController>().Bind<EKillCameraLogicUnit>(monoBehaviorStorage.KillCameraView);

				// The camera shaker, walking camera and following camera views are added as new
				// components on Camera.main at runtime. If no camera is tagged MainCamera,
				// Camera.main is null and this line throws into the catch block.
				_container.Resolve<ICameraShaker>().Bind<ECameraShakerLogicUnit>(Camera.main.gameObject.AddComponent<CameraShakerView>());
				
				_container.Resolve<IWalkingCamera>().Bind<EWalkingCameraLogicUnit>(Camera.main.gameObject.AddComponent<WalkingCameraView>());

				_container.Resolve<IFollowingCamera>().Bind<EFollowingCamera>(Camera.main.gameObject.AddComponent<FollowingCameraView>());

				_container.Resolve<IDamageIndicator>().Bind<EDamageIndicatorLogicUnit>(monoBehaviorStorage.DamageIndicatorView);

				_container.Resolve<IBotManagerUi>().Bind<EBotManagerUiLogicUnit>(monoBehaviorStorage.BotManagerUiView);

				_container.Resolve<ISettingsGeneralController<EGameWindowType>>().Bind<ESettingsGeneralLogicUnit>(monoBehaviorStorage.SettingsGeneralView);
				_container.Resolve<ISettingsControlsController<EGameWindowType>>().Bind<ESettingsControlsLogicUnit>(monoBehaviorStorage.SettingsControlsView);

				_container.Resolve<IOfferwallWindowController>().Bind<EOfferwallWindowLogicUnit>(monoBehaviorStorage.OfferwallWindowView);

				_container.Resolve<IOfferwallInfoController>().Bind<EOfferwallInfoLogicUnit>(monoBehaviorStorage.OfferwallInfoGameView);

				_container.Resolve<ISpawnPointProviderBarrels>().Bind<ESpawnPointProviderBarrelsLogicUnit>(monoBehaviorStorage.SpawnPointProviderBarrelsView);

				// The room data provider is read twice below: once to tag the analytics battle
				// data and once to choose the game mode state.
				var gameMode = _container.Resolve<INetworkRoomDataProvider<EGameMode>>();
				var sharedData = _container.Resolve<SharedData>();

				// Loads the currency storage built at the top of the method. It runs after all
				// view links and before any JSON data provider.
				_container.Resolve<ICurrencyStorage<ECurrencyType>>().Load();

				// Each data provider is given a resource path to load from. All of these loads
				// finish before any builder or player creation below, so those steps can read
				// weapons, maps, ammo, death area, bot, layout, task, aid kit, armor, offerwall,
				// grenade and barrel data.
				_container.Resolve<IWeaponDataProvider>().LoadData("Jsons/Weapons");
				
				_container.Resolve<IMapInfoDataProvider>().LoadData("Jsons/MapsInfo");

				_container.Resolve<IAmmoDataProvider>().LoadData("Jsons/Ammo");

				_container.Resolve<IDeathAreaDataProvider>().LoadData("Jsons/DeathArea");

				_container.Resolve<IBotNamesProvider>().LoadData("Jsons/BotNames");

				_container.Resolve<IUiLayoutDataProvider>().LoadData("Jsons/UiLayout/");

				_container.Resolve<IBotsDispersionDataProvider>().LoadData("Jsons/BotsDispersions");

				_container.Resolve<IDailyTasksDataProvider>().LoadData("Jsons/DailyTasks");

				_container.Resolve<IAidKitsDataProvider>().LoadData("Jsons/AidKits");
				
				_container.Resolve<IArmorDataProvider>().LoadData("Jsons/Armor");

				_container.Resolve<IOfferwallDataProvider>().LoadData("Jsons/Offerwall");

				_container.Resolve<IGrenadeDataProvider>().LoadData("Jsons/Grenade");

				_container.Resolve<IBarrelsInfoDataProvider>().LoadData("Jsons/Barrels");

				// Loads the event icons only after the controller has been linked to its view in
				// the binding block above.
				_container.Resolve<IGameEventsInfoController>().LoadGameEventIcons();

				_container.Resolve<IPlayerSettingsDataProvider>().Load();
				
				_container.Resolve<IAudioControllerBuilder>().Build();
				
				// Initialized here, after each provider has been linked to its scene view and the
				// data above has loaded.
				var spawnPointProviderContainer = _container.Resolve<ISpawnPointProvidersContainer>();
				spawnPointProviderContainer.Initialize();

				_container.Resolve<IBarrelsSpawner>().CreateAndSpawnBarrels(_container.Resolve<IConfigsProvider<EConfigProperty>>().GetIntegerValue(EConfigProperty.BarrelsCount));

				
				var playerBuilder = _container.Resolve<IPlayerBuilder>();

				// Creates the local player's networked view from the skin name in the shared data.
				// The nickname and this object are then given to the player builder.
				var playerObject = _container.Resolve<IPlayerViewsFactory>().CreateLocalViewNetwork(sharedData.SkinName);

				// The resulting playerCharacter is the one object passed to most builders and
				// initializers below, including HUD, disconnect handling, weapon selector, map,
				// inventory, armor, kill camera, analytics and the game mode state.
				var playerCharacter = playerBuilder.BuildLocalPlayer(sharedData.PlayerNickname, playerObject);

				// The world positions of two map corner markers, read once here and handed to the
				// map builder with the player.
				var mapNorthEast = monoBehaviorStorage.MapPointNorthEast.position;
				var mapWestSouth = monoBehaviorStorage.MapPointSouthWest.position;

				
				// Creates two named parent objects through the parent storage. They exist before
				// any builder or spawner below runs.
				var gameObjectParentStorage = _container.Resolve<IGameObjectParentStorage>();
				gameObjectParentStorage.CreateGameObject("_BulletsParent");
				gameObjectParentStorage.CreateGameObject("_DropItemsParent");

				// Binds the bot sync send and receive events before the character events binder
				// and the builders run.
				_container.Resolve<IBotSyncSender>().BindSendEvents();
				_container.Resolve<IBotSyncReceiver>().BindReceiveEvents();
				
				// Binding happens here. ICharacterEvents.Initialize is called later, once all
				// builders have run.
				_container.Resolve<ICharacterEventsBinder>().Bind();
				
				// Build
				_container.Resolve<IHudControllerBuilder>().Build(playerCharacter);
				// Given the player here. The same builder's Disconnect method becomes the network
				// disconnect callback at the end of setup.
				_container.Resolve<IDisconnectEventBuilder>().Build(playerCharacter);
				_container.Resolve<IGameSceneBuilder>().Build();
				_container.Resolve<INetworkDisconnectBuilder>().Build();
				_container.Resolve<IWindowControllerBuilder>().Build();
				_container.Resolve<ITabMenuBuilder>().Build();
				_container.Resolve<IUiLayoutDataProviderBuilder>().Build();
				// Receives the player and the scene transform from the storage that serves as the
				// selector's parent.
				_container.Resolve<IWeaponSelectorBuilder>().Build(playerCharacter, monoBehaviorStorage.WeaponSelectorParent);
				_container.Resolve<IMapBuilder>().Build(playerCharacter, mapNorthEast, mapWestSouth);
				_container.Resolve<IPlayerKillsAndDeathsSaver>().Build(playerCharacter);
				_container.Resolve<IBattleResultsBuilder>().Build();

				// The initialization phase starts only after every builder above has run.
				_container.Resolve<IGameTimeProvider>().Initialize();

				// Resolves the same singleton as the playerBuilder local, so this initializes the
				// builder that created the local player.
				_container.Resolve<IPlayerBuilder>().Initialization();

				_container.Resolve<IDailyTasksProgressStorage>().Initialization();

				// Receives only the player's inventory, not the whole character.
				_container.Resolve<IInventoryWindow>().Initialize(playerCharacter.Inventory);

				_container.Resolve<IArmorController>().Initialize(playerCharacter);

				_container.Resolve<IAliveCounterBehavior>().Initialize();

				_container.Resolve<IKillCameraController>().Initialize(playerCharacter);

				_container.Resolve<ICameraControllerSwitcherBuilder>().Initialize(playerCharacter);

				_container.Resolve<IDamageIndicator>().Initialize(playerCharacter);

				_container.Resolve<IWeaponDefaultSelector>().Initialize(playerCharacter);

				_container.Resolve<IDropItemSyncManager>().Initialize();

				_container.Resolve<ICrosshairHitController>().Inititalize();

				_container.Resolve<ICharacterEvents>().Initialize();
				
				_container.Resolve<IBotManagerUi>().Initialization();

				_container.Resolve<ISettingsGeneralController<EGameWindowType>>().Initialize();

				_container.Resolve<IOfferwallStorage>().Initialization();
				_container.Resolve<IOfferwallController>().CheckOffersAndShowButton(offerFound => { });

				// Once the battle results open, the disconnect callback is cleared by setting it
				// to null. A network drop after that point no longer runs
				// DisconnectEventBuilder.Disconnect. The subscription is added before the callback
				// is set at the end of setup.
				_container.Resolve<IBattleResultsController>().OnOpen += () =>
				{
					_container.Resolve<INetworkDiconnectObserver>().SetDisconnectCallback(null);
				};

				// Runs when the game scene logic reports an exit and performs the whole shutdown
				// path. The steps are: end both rounds, disconnect, save the daily task progress,
				// and then, inside the fade callback, load the next scene and dispose this
				// infrastructure.
				_container.Resolve<IGameSceneLogic>().OnExit += () =>
				{
					_container.Resolve<IGameRoundController>().GameOver();
					_container.Resolve<IGameRoundLandingAreaController>().GameOver();
					
					// Disconnects before the fade starts, so nothing waits on the fade before
					// leaving the room. Daily task progress is saved immediately after.
					_container.Resolve<INetworkConnector>().Disconnect();

					_container.Resolve<IDailyTasksProgressStorage>().SaveTasks();

					// The scene choice, scene load and Dispose all run only inside this fade
					// callback, after BeginFastFade invokes it. The second argument, false, is
					// passed to BeginFastFade as is.
					_container.Resolve<IScreenFadeController>().BeginFastFade(() =>
					{
						ESceneType sceneType;
						// Maps the restart data flag to a scene: if HasData is true the Restart
						// scene loads, otherwise the Lobby scene loads.
						sceneType = _container.Resolve<ISharedRestartGameDataController>().HasData switch
						{
							true => ESceneType.Restart,
							false => ESceneType.Lobby
						};
						
						_container.Resolve<ISceneNavigation<ESceneType>>().LoadSceneAsync(sceneType);
						
						// Called after the scene load has been requested. It releases this scene's
						// services, the shared container and the game mode state.
						Dispose();
					}, false);

				};

				// Counting starts here. The same controller is later passed to analytics and
				// registered with the mediator.
				_container.Resolve<IBattlePerfomanceController>().StartPerfomanceCounting();

				// Set after IDisconnectEventBuilder.Build has run. The callback is its Disconnect
				// method, and it stays in place until the battle results open and clear it.
				_container.Resolve<INetworkDiconnectObserver>().SetDisconnectCallback(_container.Resolve<IDisconnectEventBuilder>().Disconnect);

				var analyticsEvents = _container.Resolve<IAnalyticsEvents>();
				var gameRoundController = _container.Resolve<IGameRoundController>();
				var gameRoundLandingAreaController = _container.Resolve<IGameRoundLandingAreaController>();
				// The lambda reads both round controllers each time it is called, not once here.
				// For example, if the landing phase is running and the main round is not,
				// RoundInProgress is false on the main round, but the lambda still returns true.
				analyticsEvents.InitializeGame(() => gameRoundController.RoundInProgress || gameRoundLandingAreaController.RoundInProgress, 
					_container.Resolve<IGameRoundController>(), 
					_container.Resolve<IBattlePerfomanceController>(), 
					_container.Resolve<ICharactersStorage>());
				analyticsEvents.SetCurrentScene(ESceneType.Game);
				analyticsEvents.BindGameEvents(playerCharacter, _container.Resolve<ICharacterEvents>(), _container.Resolve<ICharactersStorage>());
				// Tags the battle with the current network room name and the game mode read from
				// the room data.
				analyticsEvents.SetBattleData(_container.Resolve<INetworkConnector>().RoomName, gameMode.GetGameMode());
				// The battle start event is sent last, after the scene, the character events and
				// the battle data are all set.
				analyticsEvents.SendEventBattleStart();

				// Builds the state for the room's game mode from the player and four scene views.
				// The result is kept in the field so that it can be registered below and disposed
				// later.
				_currentGameModeState = _container.Resolve<IGameModeStateBuilder>().BuildGameModeState(gameMode.GetGameMode(),
					playerCharacter,
					monoBehaviorStorage.PlayerInfoView,
					monoBehaviorStorage.SpawnPointProviderPolygonView,
					monoBehaviorStorage.DeathAreaView,
					monoBehaviorStorage.AidKitsView);


				// Registers the listed services with the mediator. The game mode state is
				// registered last, once it exists.
				UnityEventMediator.Register(_container.Resolve<IWalkingCamera>());
				UnityEventMediator.Register(_container.Resolve<IFollowingCamera>());
				UnityEventMediator.Register(_container.Resolve<IDecalController>());
				UnityEventMediator.Register(_container.Resolve<IScreenFadeController>());
				UnityEventMediator.Register(_container.Resolve<IGameRoundController>());
				UnityEventMediator.Register(_container.Resolve<IGameRoundLandingAreaController>());
				UnityEventMediator.Register(_container.Resolve<IBotSyncSender>());
				UnityEventMediator.Register(_container.Resolve<ICrosshairHitController>());
				UnityEventMediator.Register(_container.Resolve<IAliveCounterBehavior>());
				UnityEventMediator.Register(_container.Resolve<IBattlePerfomanceController>());
				UnityEventMediator.Register(_container.Resolve<IRadar>());
				UnityEventMediator.Register(_container.Resolve<IFullScreenMap>());
				// Cast so that Register receives the game scene logic as an
				// IApplicationQuitListener.
				UnityEventMediator.Register((IApplicationQuitListener)_container.Resolve<IGameSceneLogic>());
				UnityEventMediator.Register(_currentGameModeState);

				// Method groups on the same singleton instances as in Dispose. Dispose resolves
				// those same instances again, so its -= finds and removes exactly these handlers.
				UnityEventMediator.OnUpdate += _container.Resolve<IGameRoundLandingAreaController>().CustomUpdate;
				UnityEventMediator.OnUpdate += _container.Resolve<IGameRoundController>().CustomUpdate;
				UnityEventMediator.OnUpdate += _container.Resolve<IAnalyticsEvents>().CustomUpdate;
			}
			catch (Exception e)
			{
				// Logs the message and stack trace, then abandons the match. It disconnects, stops
				// any scene load in progress, loads the Login scene, and disposes this
				// infrastructure. The log text says lobby, but the scene loaded is Login.
				Debug.LogError("Exception. Return to lobby. Message: " + e.Message + "\n" + e.StackTrace);
				
				_container.Resolve<INetworkConnector>().Disconnect();
				
				// StopLoadScene runs before LoadSceneAsync, so the Login load starts only after
				// any load already in progress has been stopped.
				_container.Resolve<ISceneNavigation<ESceneType>>().StopLoadScene();
				_container.Resolve<ISceneNavigation<ESceneType>>().LoadSceneAsync(ESceneType.Login);
				
				// Releases everything even though setup stopped partway. This is why Dispose uses
				// null-conditional calls and why the game mode state field may still be null here.
				Dispose();
			}
        }

        /// <summary>
        /// Reached from the OnExit fade callback or from the catch block. It removes the three
        /// update handlers first, then runs the base template's Dispose, then disposes the scene
        /// services, the shared container, the game mode state and the translator, in that order.
        /// </summary>
        public override void Dispose()
        {
	        // Each Resolve returns the same AsSingle instance that was subscribed in
	        // Initialization. That is what lets -= remove the exact delegates that += added.
	        UnityEventMediator.OnUpdate -= _container.Resolve<IGameRoundLandingAreaController>().CustomUpdate;
	        UnityEventMediator.OnUpdate -= _container.Resolve<IGameRoundController>().CustomUpdate;
	        UnityEventMediator.OnUpdate -= _container.Resolve<IAnalyticsEvents>().CustomUpdate;
	        
	        // Runs after the scene's own update handlers are removed and before any scene service
	        // is disposed.
	        base.Dispose();
	        
			// Disposes scene services one after another through Resolve. For AsSingle bindings,
			// each call reaches the instance that Initialization used.
			_container.Resolve<ICameraControllerSwitcher>()?.Dispose();
			_container.Resolve<ICharactersStorage>()?.Dispose();
			_container.Resolve<ICharacterEvents>()?.Dispose();
			_container.Resolve<IInputController>()?.Dispose();
			_container.Resolve<IPlayersTableController>()?.Dispose();
			_container.Resolve<INetworkObjectEventProvider>()?.Dispose();
			_container.Resolve<INetworkEventSystem>()?.Dispose();
			_container.Resolve<IBotSyncSender>()?.Dispose();
			_container.Resolve<IBotSyncReceiver>()?.Dispose();
			_container.Resolve<IBotManagerUi>()?.Dispose();
			_container.Resolve<IDropItemSyncManager>()?.Dispose();
			_container.Resolve<IDropItemMediator>()?.Dispose();
			_container.Resolve<IGameRoundController>()?.Dispose();
			_container.Resolve<IGameRoundLandingAreaController>()?.Dispose();
			_container.Resolve<IInventoryWindow>()?.Dispose();
			_container.Resolve<IAudioController>()?.Dispose();
			_container.Resolve<IIAPController>()?.Dispose();
			_container.Resolve<INetworkProperties>()?.Dispose();
			_container.Resolve<IRadar>()?.Dispose();
			_container.Resolve<IFullScreenMap>()?.Dispose();
			_container.Resolve<IWeaponSelector>()?.Dispose();
			_container.Resolve<IAudioControllerBuilder>()?.Dispose();
			_container.Resolve<IUiLayoutDataProviderBuilder>()?.Dispose();
			_container.Resolve<IWeaponSelectorBuilder>()?.Dispose();
			_container.Resolve<ICameraControllerSwitcherBuilder>()?.Dispose();
			_container.Resolve<IInputBuilder>()?.Dispose();
			_container.Resolve<IArmorController>()?.Dispose();
			_container.Resolve<IDisconnectEventBuilder>()?.Dispose();
			_container.Resolve<IBattleResultsController>()?.Dispose();
			_container.Resolve<IDeathAreaController>()?.Dispose();
			_container.Resolve<IPlayerKillsAndDeathsSaver>()?.Dispose();
			_container.Resolve<IAnalyticsEvents>()?.Dispose();
			_container.Resolve<IOfferwallInfoController>()?.Dispose();
			_container.Resolve<IBattleResultsBuilder>()?.Dispose();
			_container.Resolve<IGameTimeProvider>()?.Dispose();

			// Disposed after all the scene services above, and before the game mode state and the
			// translator are released.
			_sharedContainer?.Dispose();
			
			// The null-conditional operator covers setups that failed before the game mode state
			// was built.
			_currentGameModeState?.Dispose();

			_container.Resolve<ITranslator>()?.Dispose();
        }
    }
}
