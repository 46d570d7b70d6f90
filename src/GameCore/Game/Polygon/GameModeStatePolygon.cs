/*
 * Runs the shooting-range game mode for the local player. Initialize registers mode-specific
 * bindings in the Zenject container and resolves shared services into fields; on the master client
 * it also creates stand, area and way bots. It then spawns the player with a fade, and only after
 * that spawn completes does it build the camera switcher, input and default weapon selection. The
 * player's OnDie event starts a death sequence: it broadcasts an RPC, hides and locks the player,
 * and fades the screen. When the fade ends, the player respawns at the same point, but only while
 * the round is in progress.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.LBV.Controllers;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using GameCore.Game.Common.InputController.Controllers;
using ShooterEngine.General.Enums;
using ShooterEngine.General.ScreenFade.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Enums;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using ShooterEngine.GameCore.Game.Common.PopUpManager.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Deathmatch.RankCalculator.Implementations;
using ShooterEngine.GameCore.Game.Polygon.Operations.Implementations;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces;
using Network.Interfaces;
using Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;
using Zenject;

namespace GameCore.Game.Polygon
{
    /// <summary>
    /// Every field below is null until Initialize runs, so CustomUpdate and Dispose must only be
    /// called after Initialize.
    /// </summary>
    public class GameModeStatePolygon : IGameModeState
    {
        /// <summary>
        /// Passed to the decal controller in Initialize as the farthest distance at which decals
        /// are drawn.
        /// </summary>
        private const float DecalsMaxDistanceForDraw = 600.0f;
        /// <summary>
        /// Photon RPCs are dispatched by method name, so this string must match the receiving
        /// handler's name exactly.
        /// </summary>
        private const string RpcOnPlayerDieName = "OnPlayerDie";
        /// <summary>
        /// Skin passed to BuildPolygonBot for every bot this class creates, whether stand, area or
        /// way bot.
        /// </summary>
        private const string BotsSkinName = "TrainingSoldier";

        private readonly DiContainer _container;
        /// <summary>
        /// Both views are injected here but only bound to their controllers inside Initialize.
        /// </summary>
        private readonly IView<EPlayerInfoLogicUnit> _playerInfoView;
        private readonly IView<ESpawnPointProviderPolygonLogicUnit> _pointDataProviderPolygonView;

        private IPlayer _localPlayer;
        private IGameRoundController _gameRoundController;
        private IPlayerSpawnerBehavior _playerSpawner;
        private IRadar _radar;
        private IHudController _hudController;
        private IInputController _inputController;
        private INetworkProperties _networkProperties;
        private IInventoryItemFactory _inventoryItemFactory;
        private IWeaponDataProvider _weaponDataProvider;
        private ISpawnPointProviderPolygon _spawnPointProvider;
        private IBotFactoryPolygon _botFactory;
        private IBotBuilder _botBuilder;
        private IBotMediator _botMediator;
        private IBotSpawnerPolygon _botSpawner;
        private IPlayerInfoController _playerInfoController;
        private IInventoryOperationsPolygon _inventoryOperations;
        private IScreenFadeController _screenFadeController;
        private ICameraControllerSwitcherBuilder _cameraSwitcherBuilder;
        private ICameraControllerSwitcher _cameraSwitcher;

        /// <summary>
        /// Chosen once in Initialize and reused by OnFinishScreenFade, so every respawn puts the
        /// player back at this same point.
        /// </summary>
        private SpawnPointInfo _playerSpawnPoint;

        /// <summary>
        /// Advanced to NothingWindow when the local player dies.
        /// </summary>
        private IWindowFSM<EGameWindowType> _windowFsm;

        public GameModeStatePolygon(DiContainer container,
            IView<EPlayerInfoLogicUnit> playerInfoView,
            IView<ESpawnPointProviderPolygonLogicUnit> pointProviderPolygonView)
        {
            _container = container;
            _playerInfoView = playerInfoView;
            _pointDataProviderPolygonView = pointProviderPolygonView;
        }

        public void Initialize(IPlayer localPlayer)
        {
            // These bindings must exist before the Resolve calls below. AsSingle makes each later
            // Resolve return one shared instance, so the IInputBuilder resolved in the spawn
            // callback is the one bound here.
            _container.Bind<IInputBuilder>().To<GameInputBuilder>().AsSingle();
            _container.Bind<ISpawnPointProviderPolygon>().To<SpawnPointProviderPolygonController>().AsSingle();
            _container.Bind<IBotFactoryPolygon>().To<BotFactoryPolygon>().AsSingle();
            _container.Bind<IBotSpawnerPolygon>().To<BotSpawnerPolygon>().AsSingle();
            _container.Bind<IRankCalculator>().To<RankCalculatorDeathmatch>().AsSingle();
            _container.Bind<IPlayerInfoController>().To<PlayerInfoControllerDeathmatch>().AsSingle();

            _localPlayer = localPlayer;
            // These two controllers are resolved first so their views are bound before any other
            // setup uses them.
            _playerInfoController = _container.Resolve<IPlayerInfoController>();
            _spawnPointProvider = _container.Resolve<ISpawnPointProviderPolygon>();

            _playerInfoController.Bind(_playerInfoView);
            _spawnPointProvider.Bind(_pointDataProviderPolygonView);

            _gameRoundController = _container.Resolve<IGameRoundController>();
            _playerSpawner = _container.Resolve<IPlayerSpawnerBehavior>();
            _radar = _container.Resolve<IRadar>();
            _hudController = _container.Resolve<IHudController>();
            _inputController = _container.Resolve<IInputController>();
            _networkProperties = _container.Resolve<INetworkProperties>();
            _inventoryItemFactory = _container.Resolve<IInventoryItemFactory>();
            _weaponDataProvider = _container.Resolve<IWeaponDataProvider>();

            _botFactory = _container.Resolve<IBotFactoryPolygon>();
            _botBuilder = _container.Resolve<IBotBuilder>();
            _botMediator = _container.Resolve<IBotMediator>();
            _botSpawner = _container.Resolve<IBotSpawnerPolygon>();

            _screenFadeController = _container.Resolve<IScreenFadeController>();
            _cameraSwitcherBuilder = _container.Resolve<ICameraControllerSwitcherBuilder>();
            _cameraSwitcher = _container.Resolve<ICameraControllerSwitcher>();

            _windowFsm = _container.Resolve<IWindowFSM<EGameWindowType>>();

            // Only the master client writes this room property; other clients skip it.
            if (_localPlayer.NetworkContainer.NetworkPlayerProperties.LocalPlayerIsMaster)
            {
                _networkProperties.SetProperty("C4", "TRUE");
            }

            // Spawn points must be initialized before bots are placed and before GetPlayerPoint is
            // called further down.
            _spawnPointProvider.Initialize();

            // Decals show with HP bars but without nicknames, and are drawn only up to
            // DecalsMaxDistanceForDraw.
            var decalController = _container.Resolve<IDecalController>();
            decalController.SetVisible(true);
            decalController.SetVisibleHp(true);
            decalController.SetVisibleNickname(false);
            decalController.SetMaxDistanceForDraw(DecalsMaxDistanceForDraw);

            // Created directly with the container rather than resolved from it; this class drives
            // its CustomUpdate and Dispose.
            _inventoryOperations = new InventoryOperationsPolygon(_container);
            _inventoryOperations.Initialize(_localPlayer);

            // Bot creation runs only on the master client, mirroring the property check above.
            if (_localPlayer.NetworkContainer.NetworkPlayerProperties.LocalPlayerIsMaster)
            {
                CreateAndSpawnBots();
            }

            // The round is initialized before the player spawns; OnFinishScreenFade later reads
            // RoundInProgress to decide whether to respawn.
            _gameRoundController.Initialize(EGameMode.Polygon);

            _playerSpawnPoint = _spawnPointProvider.GetPlayerPoint();
            // The callback runs once the fade-in spawn completes. Camera and input are built there
            // because they need the spawned avatar's transform points.
            _playerSpawner.SpawnPlayerWithFade(_localPlayer,
                _playerSpawnPoint,
                false, () =>
                {
                    _cameraSwitcherBuilder.BuildCameraControllerSwitcher(_localPlayer.AvatarTransformPoints.gameObject);
                    _cameraSwitcher.SetCameraController(ECameraControllerType.FirstPerson);

                    _container.Resolve<IInputBuilder>().BuildLocalPlayerInput(_localPlayer);
                    _container.Resolve<IWeaponDefaultSelector>().Select();
                    // The action button is subscribed only in this first-spawn callback; later
                    // respawns do not subscribe it again.
                    _inputController.SubscribeButtons(EInputEvents.ActionButton, _inventoryOperations.OpenAndCollectDropItems);
                });

            // Unsubscribed in Dispose; without that, the handler would keep this object reachable
            // from the player model.
            _localPlayer.Model.OnDie += PlayerModelOnDie;
            // The current weapon is set right away, independent of the spawn callback that runs
            // the default weapon selector.
            _localPlayer.WeaponsContainer.SetCurrentWeapon(_localPlayer.WeaponsContainer.DefaultWeapon);

            _playerInfoController.Initialization(_localPlayer.Model, _localPlayer.StatisticContainer);

            _radar.Show();

            // Player stats, room time and armor elements are hidden for this mode.
            _hudController.SetElementState(EHudControllerElement.PlayerStats, false);
            _hudController.SetElementState(EHudControllerElement.RoomTime, false);
            _hudController.SetElementState(EHudControllerElement.PlayerArmor, false);
        }

        /// <summary>
        /// Order is fixed: all stand bots first, then a single area bot, then one set of way bots
        /// per way-point group.
        /// </summary>
        private void CreateAndSpawnBots()
        {
            CreateStandBots();
            CreateAreaBot();
            CreateWayBots();
        }

        /// <summary>
        /// Creates one stand bot per stand point, with the point count re-queried on every
        /// iteration. For example, 3 stand points give 3 bots. Each bot is built and given its
        /// respawn setup before it is spawned, then registered with the mediator.
        /// </summary>
        private void CreateStandBots()
        {
            for (int i = 0; i < _spawnPointProvider.GetAllStandPoints().Count; i++)
            {
                IBot bot = _botFactory.CreateBot(EBotPolygonType.StandBot);
                _botBuilder.BuildPolygonBot(bot, BotsSkinName);
                _botSpawner.ConfigureStandBotRespawn(bot);
                _botSpawner.SpawnStandBot(bot);

                _botMediator.AddBot(bot);
            }
        }

        /// <summary>
        /// Creates exactly one area bot and, unlike the other bot kinds, arms it with a random
        /// weapon and matching ammo.
        /// </summary>
        private void CreateAreaBot()
        {
            IBot bot = _botFactory.CreateBot(EBotPolygonType.AreaBot);
            _botBuilder.BuildPolygonBot(bot, BotsSkinName);
            _botSpawner.ConfigureAreaBotRespawn(bot);

            string weaponKey = _weaponDataProvider.GetRandomWeaponKey();
            // The ammo's bullet name is taken from the chosen weapon's data, so the ammo pushed
            // below matches that weapon.
            string bulletName = _weaponDataProvider.GetWeaponData(weaponKey).BulletName;

            IWeapon weapon = _inventoryItemFactory.CreateWeapon(bot, weaponKey);
            IAmmo ammo = _inventoryItemFactory.CreateAmmo(bot, bulletName);
            // Gives the bot a very large ammo stock before the ammo enters its inventory.
            ammo.Data.ChangeQuantity(999999);
            bot.Inventory.Ammos.Push(ammo);
            bot.Inventory.Weapons.Push(weapon);

            // FirstOrDefault yields null if the weapons inventory holds nothing; otherwise the
            // first contained weapon becomes current.
            IWeapon botWeapon = bot.Inventory.Weapons.GetContainsItems().FirstOrDefault();
            bot.WeaponsContainer.SetCurrentWeapon(botWeapon);

            _botSpawner.SpawnAreaBot(bot);
            _botMediator.AddBot(bot);
        }

        /// <summary>
        /// For each way-point group, creates one WayBot per point pair. For example, a group of 4
        /// pairs yields 4 bots sharing one BotsPolygonWayPointsGroup. Here bots join the mediator
        /// before the group is configured and spawned, whereas stand and area bots are added after
        /// spawning.
        /// </summary>
        private void CreateWayBots()
        {
            IList<IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>> pointsPairsLists = _spawnPointProvider.GetAllWayPointsGroups();

            foreach (IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>> pointsPair in pointsPairsLists)
            {
                List<IBot> bots = new List<IBot>();

                for (int i = 0; i < pointsPair.Count; i++)
                {
                    IBot bot = _botFactory.CreateBot(EBotPolygonType.WayBot);
                    _botBuilder.BuildPolygonBot(bot, BotsSkinName);
                    _botMediator.AddBot(bot);
                    bots.Add(bot);
                }

                BotsPolygonWayPointsGroup waysPointsGroup = new BotsPolygonWayPointsGroup(pointsPair, bots);
                _botSpawner.ConfigureWayBotsGroupRespawn(waysPointsGroup);
                _botSpawner.SpawnWayBotsGroup(waysPointsGroup);
            }
        }

        /// <summary>
        /// Handles the local player's death: it switches windows, marks the player dead, notifies
        /// all clients, hides and locks the player, and starts a fast fade whose end triggers the
        /// respawn check.
        /// </summary>
        private void PlayerModelOnDie(EHitType hitType,
            EWeaponType weaponType,
            int damageOwnerId,
            int weaponId,
            int[] assists)
        {
            _windowFsm.Advance(EGameWindowType.NothingWindow);

            _localPlayer.Die();

            INetworkRPCController networkRpcController = _localPlayer.NetworkContainer.NetworkRpcController;
            // With no RPC controller the null-conditional sends nothing. Enums are cast to int for
            // transport, and the argument order (weapon type, hit type, owner id, weapon id,
            // assists) must match the receiving handler.
            networkRpcController?.RPC(RpcOnPlayerDieName, ERPCTargets.All, new object[]
            {
                (int) weaponType,
                (int) hitType,
                damageOwnerId,
                weaponId,
                assists
            });

            // The HUD root and input lock are restored in OnFinishScreenFade; the avatar and
            // weapon visibility calls here have no counterpart in this class.
            _hudController.DeactivateHudRoot();
            _inputController.SetInputLockState(true);
            _localPlayer.AvatarsContainer.AvatarController.SetVisible(false);
            _localPlayer.AvatarsContainer.AvatarController.SetCollisionState(false);
            _localPlayer.WeaponsContainer.SetWeaponsVisibleState(false);

            // OnFinishScreenFade is passed as the completion callback, so the respawn waits for
            // the fade to finish.
            _screenFadeController.BeginFastFade(OnFinishScreenFade, false);
        }

        /// <summary>
        /// If the round is no longer in progress, nothing runs, so the screen stays faded, input
        /// stays locked and the HUD stays off.
        /// </summary>
        private void OnFinishScreenFade()
        {
            if (_gameRoundController.RoundInProgress)
            {
                _playerSpawner.SpawnPlayer(_localPlayer, _playerSpawnPoint, false);
                IWeapon currentWeapon = _localPlayer.WeaponsContainer.CurrentWeapon;
                // Aiming on the current weapon is stopped after respawn, if a weapon is equipped.
                currentWeapon?.AimBehavior.StopAim();

                _inputController.SetInputLockState(false);
                _hudController.ActivateHudRoot();
                // Clears the fast fade with no completion callback, after input and HUD are
                // already restored.
                _screenFadeController.FinishFastFade(null);
            }
        }

        /// <summary>
        /// Per-frame work: inventory operations update first, then the player info controller.
        /// </summary>
        public void CustomUpdate(float deltaTime)
        {
            _inventoryOperations.CustomUpdate(deltaTime);
            _playerInfoController.CustomUpdate(deltaTime);
        }

        /// <summary>
        /// Removes the death handler added in Initialize and the action button's handler, and disposes
        /// the inventory operations this class created.
        /// </summary>
        public void Dispose()
        {
            _localPlayer.Model.OnDie -= PlayerModelOnDie;
            _inputController.UnSubscribeButtons(EInputEvents.ActionButton, _inventoryOperations.OpenAndCollectDropItems);
            _inventoryOperations.Dispose();
        }
    }
}
