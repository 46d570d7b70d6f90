/*
 * Runs one deathmatch from setup to exit. Initialize registers the mode's bindings in the
 * container, resolves the services it needs into fields, wires the round-complete callback,
 * creates bots when the local player is master, and places the player. Each local death runs
 * PlayerModelOnDie, then the kill camera, then OnFinishKillCamera, which respawns the player only
 * while the round is still in progress. When the round completes, rank and reward are set, the
 * results window opens and the network is disconnected; closing that window counts the game and
 * exits. Initialize must run before CustomUpdate or Dispose, since both use fields that only
 * Initialize sets.
 */
using System;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Controllers;
using Engine.LBV.Interfaces;
using GameCore.Game.Common.InputController.Controllers;
using Network.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Enums;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Enums;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;
using ShooterEngine.GameCore.Game.Deathmatch.RankCalculator.Implementations;
using ShooterEngine.GameCore.Game.Deathmatch.RewardCalculator.Implementations;
using ShooterEngine.GameCore.Game.Deathmatch.StartItems;
using ShooterEngine.GameCore.Shared;
using Zenject;

namespace GameCore.Game.Deathmatch
{
    public class GameModeStateDeathmatch : IGameModeState, IDisposable, IUpdatable
    {
        /// <summary>
        /// These two values are handed to the round controller, in this order, as animation and
        /// sound level times. The first one is also the argument for every spawn point lookup.
        /// </summary>
        private const float TimeAnimationLevelOne = 10;
        private const float TimeAnimationLevelTwo = 5;
        
        /// <summary>
        /// Photon RPCs are dispatched by method name, so this string has to match the name of the
        /// receiving method.
        /// </summary>
        private const string RpcOnPlayerDieName = "OnPlayerDie";
        
        /// <summary>
        /// The container is kept after construction because it is used for binding in Initialize
        /// and for resolving again in the results close handler and in Dispose.
        /// </summary>
        private readonly DiContainer _container;
        private readonly IView<EPlayerInfoLogicUnit> _playerInfoView;
        
        private IBotDeathmatchController _botDeathmatchController;
        private IGameRoundController _gameRoundController;
        private IGameSceneLogic _gameSceneLogic;
        private IHudController _hudController;
        private IInputController _inputController;
        private IKillCameraController _killCamera;
        private IPlayerInfoController _playerInfoController;
        private IPlayerSpawnerBehavior _playerSpawner;
        private ISpawnPointProviderPlayer _spawnPointProvider;
        private IWalkingCamera _walkingCamera;
        private SharedData _sharedData;
        private IPlayer _localPlayer;
        private IRadar _radar;
        private IWindowFSM<EGameWindowType> _windowFsm;
        private IRankCalculator _rankCalculator;
        private IBattleResultsController _battleResults;
        private IRewardCalculator _rewardCalculator;
        private ICurrencyStorage<ECurrencyType> _currencyStorage;
        private IBotManager _botManager;
        private IWeaponDataProvider _weaponDataProvider;
        private IAnalyticsEvents _analytics;

        /// <summary>
        /// Only stores its dependencies, so nothing is resolved until Initialize is called.
        /// </summary>
        public GameModeStateDeathmatch(DiContainer container,
            IView<EPlayerInfoLogicUnit> playerInfoView)
        {
            _container = container;
            _playerInfoView = playerInfoView;
        }

        public void Initialize(IPlayer localPlayer)
        {
            // These bindings must come before the resolves below. AsSingle makes later Resolve
            // calls return the same instance, so the IGameEventsBinder disposed in Dispose is the
            // one bound here.
            _container.Bind<IInputBuilder>().To<GameInputBuilder>().AsSingle();
            _container.Bind<IGameStartItems>().To<DeathmatchStartItems>().AsSingle();
            _container.Bind<IRankCalculator>().To<RankCalculatorDeathmatch>().AsSingle();
            _container.Bind<IRewardCalculator>().To<RewardCalculatorDeathmatch>().AsSingle();
            _container.Bind<IGameEventsBinder>().To<GameEventsBinder>().AsSingle();
            _container.Bind<IBotDeathmatchController>().To<BotDeathmatchController>().AsSingle();
            _container.Bind<IPlayerInfoController>().To<PlayerInfoControllerDeathmatch>().AsSingle();

            // The view is bound on the same single instance that is later stored in
            // _playerInfoController, and this happens before its Initialization call.
            _container.Resolve<IPlayerInfoController>().Bind(_playerInfoView);

            _localPlayer = localPlayer;
            _botDeathmatchController = _container.Resolve<IBotDeathmatchController>();
            _gameRoundController = _container.Resolve<IGameRoundController>();
            _playerSpawner = _container.Resolve<IPlayerSpawnerBehavior>();
            _spawnPointProvider = _container.Resolve<ISpawnPointProviderPlayer>();
            _gameSceneLogic = _container.Resolve<IGameSceneLogic>();
            _playerInfoController = _container.Resolve<IPlayerInfoController>();
            _sharedData = _container.Resolve<SharedData>();
            _radar = _container.Resolve<IRadar>();
            _killCamera = _container.Resolve<IKillCameraController>();
            _hudController = _container.Resolve<IHudController>();
            _inputController = _container.Resolve<IInputController>();
            _windowFsm = _container.Resolve<IWindowFSM<EGameWindowType>>();
            _rankCalculator = _container.Resolve<IRankCalculator>();
            _battleResults = _container.Resolve<IBattleResultsController>();
            _rewardCalculator = _container.Resolve<IRewardCalculator>();
            _currencyStorage = _container.Resolve<ICurrencyStorage<ECurrencyType>>();
            _botManager = _container.Resolve<IBotManager>();
            _weaponDataProvider = _container.Resolve<IWeaponDataProvider>();
            _analytics = _container.Resolve<IAnalyticsEvents>();

            var networkDiconnectObserver = _container.Resolve<INetworkDiconnectObserver>();
            var botManager = _container.Resolve<IBotManager>();
            var inventoryWindow = _container.Resolve<IInventoryWindow>();
            var gameStartItems = _container.Resolve<IGameStartItems>();
            var resultsPersone = _container.Resolve<IBattleResultsPerson>();
            var networkConnector = _container.Resolve<INetworkConnector>();
            var messageBox = _container.Resolve<IMessageBox>();
            var configProvider = _container.Resolve<IConfigsProvider<EConfigProperty>>();

            // The inventory button is switched off for the whole match.
            inventoryWindow.SetInventoryButtonState(false);

            // The calculators and result views get the local player here, so they are ready before
            // the round-complete callback can call them.
            _rewardCalculator.Initialize(_localPlayer);
            _battleResults.Initialize(localPlayer);
            resultsPersone.Initialize(localPlayer);

            // Game events are bound here and released through the same single binder in Dispose.
            _container.Resolve<IGameEventsBinder>().BindEvents();

            var decalController = _container.Resolve<IDecalController>();
            decalController.SetVisibleHp(false);
            decalController.SetVisibleNickname(true);
            // Health bars are hidden and nicknames are shown, but decals as a whole appear only
            // when the config marks this as a debug build.
            decalController.SetVisible(configProvider.GetBooleanValue(EConfigProperty.IsDebugBuild));
            _analytics.AnalyticsBattleFinishController.SetGameStage(EStageGameType.Game);

            // This callback sets the final analytics stage and then unbinds analytics. Rank and
            // reward are computed before the results window is opened. Ping-based disconnect
            // detection is turned off before the connector disconnects, and then the bots are
            // removed. The OnClose subscription made here is what later leads to
            // BattleResultsControllerOnClose.
            _gameRoundController.AddOnComplete(() =>
            {
                _analytics.AnalyticsBattleFinishController.SetGameStage(EStageGameType.GameFinish);
                _analytics.UnbindGameEvents();
                // A fall after the end, to a bullet still in flight, leaves the results open.
                _localPlayer.Model.OnDie -= PlayerModelOnDie;
                
                CalculateAndSetRank();
                CalculateAndSetReward();
                _hudController.DeactivateHudRoot();
                networkDiconnectObserver.SetDisconnectByPingEnable(false);
                _battleResults.OnClose += BattleResultsControllerOnClose;
                messageBox.Close();
                _windowFsm.Advance(EGameWindowType.BattleResultsWindow);
                networkConnector.Disconnect();
                _botManager.RemoveAllBots();
                resultsPersone.Show();
            });

            gameStartItems.Award(_localPlayer);

            // Bots are created only on the master client. One slot is left for the local player,
            // so a config maximum of 8 gives 7 bots, and a maximum of 1 or less skips the loop.
            if (_localPlayer.NetworkContainer.NetworkPlayerProperties.LocalPlayerIsMaster)
            {
                var botCount = configProvider
                    .GetIntegerValue(EConfigProperty.MaxCharactersCountInDeathmatch) - 1;
                for (var i = 0; i < botCount; i++)
                {
                    botManager.CreateSpawnDetmatchBot(true);
                }
            }

            _botDeathmatchController.Initialization();
            _playerInfoController.Initialization(_localPlayer.Model, _localPlayer.StatisticContainer);
            _gameRoundController.Initialize(EGameMode.Deathmatch);
            _gameRoundController.SetTimeAnimationLevels(new[]
                { TimeAnimationLevelOne, TimeAnimationLevelTwo });
            _gameRoundController.SetTimeSoundsLevels(new[]
                { TimeAnimationLevelOne, TimeAnimationLevelTwo });
            
            // The first placement goes through the walking camera builder, while respawns use the
            // player spawner instead.
            var spawnPoint = _spawnPointProvider.GetRandomFreeSpawnPoint(TimeAnimationLevelOne);

            _container.Resolve<IWalkingCameraBuilder>()
                .Build(_localPlayer, spawnPoint, null);
            _container.Resolve<IInputBuilder>().BuildLocalPlayerInput(_localPlayer);
            // The death handler is attached only after the player has been built, and it is
            // detached in Dispose.
            _localPlayer.Model.OnDie += PlayerModelOnDie;

            _radar.Show();
        }

        /// <summary>
        /// The games count is increased before Save, so the saved data includes the match that just
        /// ended. The game is exited only after that.
        /// </summary>
        private void BattleResultsControllerOnClose()
        {
            _container.Resolve<IBattleResultsPerson>().Close();
            _sharedData.GamesCount++;
            _sharedData.Save();
            _gameSceneLogic.ExitGame();
        }

        /// <summary>
        /// The window is switched first and the player is marked dead. Then the death is broadcast
        /// to all clients as integers. In the RPC payload the weapon type comes before the hit
        /// type, which is the reverse of this handler's parameter order. The null check skips the
        /// broadcast when there is no RPC controller. The avatar, its collision and the weapons are
        /// then hidden, input is locked, and the kill camera starts with the killer's id and weapon
        /// name.
        /// </summary>
        private void PlayerModelOnDie(EHitType hitType, EWeaponType weaponType, int damageOwnerId, 
            int weaponId, int[] assists)
        {
            _windowFsm.Advance(EGameWindowType.NothingWindow);
            _localPlayer.Die();

            var rpcController = _localPlayer.NetworkContainer.NetworkRpcController;
            rpcController?.RPC(RpcOnPlayerDieName, ERPCTargets.All, (int)weaponType, (int)hitType, 
                damageOwnerId, weaponId, assists);
            _hudController.DeactivateHudRoot();
            _inputController.SetInputLockState(true);
            _localPlayer.AvatarsContainer.AvatarController.SetVisible(false);
            _localPlayer.AvatarsContainer.AvatarController.SetCollisionState(false);
            _localPlayer.WeaponsContainer.SetWeaponsVisibleState(false);
            _killCamera.OnDie(damageOwnerId, _weaponDataProvider.GetWeaponDataById(weaponId).WeaponName,
                true, OnFinishKillCamera);
        }

        /// <summary>
        /// If the round has already finished when the kill camera ends, nothing is restored. Input
        /// stays locked and the HUD stays off, so the round-complete flow decides what happens
        /// next.
        /// </summary>
        private void OnFinishKillCamera()
        {
            if (_gameRoundController.RoundInProgress)
            {
                var spawnPoint = _spawnPointProvider.GetRandomFreeSpawnPoint(TimeAnimationLevelOne);
                _playerSpawner.SpawnPlayer(_localPlayer, spawnPoint, true);
                // Aiming is stopped after the spawn, and the null check skips this when no weapon
                // is current.
                _localPlayer.WeaponsContainer.CurrentWeapon?.AimBehavior.StopAim();
                _inputController.SetInputLockState(false);
                _hudController.ActivateHudRoot();
            }
        }

        private void CalculateAndSetRank()
        {
            var rank = _rankCalculator.CalculateRank();
            _battleResults.SetRank(rank);
        }

        /// <summary>
        /// The same value is credited as soft currency and passed to the results window, so the
        /// shown reward matches what the player receives.
        /// </summary>
        private void CalculateAndSetReward()
        {
            var reward = _rewardCalculator.CalculateReward();
            _currencyStorage.AddCurrency(ECurrencyType.Soft, reward);
            _battleResults.SetReward(reward);
        }

        /// <summary>
        /// The per-frame update is passed on only to the player info controller.
        /// </summary>
        public void CustomUpdate(float deltaTime)
        {
            _playerInfoController.CustomUpdate(deltaTime);
        }

        /// <summary>
        /// Removing the OnClose handler does nothing if the round never completed, because C#
        /// ignores the removal of a handler that was never added.
        /// </summary>
        public void Dispose()
        {
            _container.Resolve<IGameEventsBinder>().Dispose();
            _playerInfoController.Dispose();
            _botDeathmatchController.Dispose();
            
            _localPlayer.Model.OnDie -= PlayerModelOnDie;
            _battleResults.OnClose -= BattleResultsControllerOnClose;
        }
    }
}
