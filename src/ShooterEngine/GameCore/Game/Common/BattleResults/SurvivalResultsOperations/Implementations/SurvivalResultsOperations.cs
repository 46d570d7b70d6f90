/*
 * Ends a survival round and leads into the results window. Initialize resolves its services from
 * the container, initialises the calculators and results controllers for the local player, and
 * subscribes to deaths, disconnects and round completion. The round ends when the local player
 * dies (through the kill camera), when one character is left alive, when a disconnect leaves one
 * live character, or when the round controller completes. Each of these paths computes rank,
 * reward and danger before the table appears. Closing the results window counts the game, saves
 * and exits the game scene.
 */
using System;
using System.Linq;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.SurvivalResultsOperations.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;
using ShooterEngine.GameCore.Game.DangerCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces;
using ShooterEngine.General.MessageBox.Interfaces;
using Network.Interfaces;
using ShooterEngine.General.ScreenFade.Interfaces;
using ShooterEngine.GameCore.Shared;
using Zenject;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.SurvivalResultsOperations.Implementations
{
    public class SurvivalResultsOperations : ISurvivalResultsOperations
    {
        /// <summary>
        /// RPC name broadcast to all clients when the local player dies.
        /// </summary>
        private const string RpcOnPlayerDieName = "OnPlayerDie";
        
        private readonly DiContainer _container;
        
        private IPlayer _localPlayer;

        private IHudController _hudController;
        private INetworkDiconnectObserver _networkDiconnectObserver;

        private IBattleResultsController _battleResults;
        private IBattleResultsPerson _battleResultsPerson;
        private IGameSceneLogic _gameSceneLogic;
        private ICharactersStorage _charactersStorage;
        private INetworkProperties _networkProperties;
        private IGameRoundController _gameRoundController;
        private INetworkEventSystem _networkEventSystem;
        private IDangerCalculator _dangerCalculator;
        private IAliveCounterBehavior _aliveCounterBehavior;
        private IScreenFadeController _screenFadeController;
        private INetworkConnector _networkConnector;
        private SharedData _sharedData;
        private IKillCameraController _killCamera;
        private IMessageBox _messageBox;
        private IInputController _inputController;
        private IWindowFSM<EGameWindowType> _windowFsm;
        private IRankCalculator _rankCalculator;
        private IRewardCalculator _rewardCalculator;
        private ICurrencyStorage<ECurrencyType> _currencyStorage;
        private IWeaponDataProvider _weaponDataProvider;
        private IBotManager _botManager;
        private IAnalyticsEvents _analytics;

        /// <summary>
        /// Only stores the container; every dependency is resolved later in Initialize, so no other
        /// method may run before it.
        /// </summary>
        public SurvivalResultsOperations(DiContainer container)
        {
            _container = container;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
            
            _hudController = _container.Resolve<IHudController>();
            _networkDiconnectObserver = _container.Resolve<INetworkDiconnectObserver>();
            _battleResults = _container.Resolve<IBattleResultsController>();
            _battleResultsPerson = _container.Resolve<IBattleResultsPerson>();
            _gameSceneLogic = _container.Resolve<IGameSceneLogic>();
            _charactersStorage = _container.Resolve<ICharactersStorage>();
            _networkProperties = _container.Resolve<INetworkProperties>();
            _gameRoundController = _container.Resolve<IGameRoundController>();
            _networkEventSystem = _container.Resolve<INetworkEventSystem>();
            _dangerCalculator = _container.Resolve<IDangerCalculator>();
            _aliveCounterBehavior = _container.Resolve<IAliveCounterBehavior>();
            _screenFadeController = _container.Resolve<IScreenFadeController>();
            _networkConnector = _container.Resolve<INetworkConnector>();
            _sharedData = _container.Resolve<SharedData>();
            _killCamera = _container.Resolve<IKillCameraController>();
            _messageBox = _container.Resolve<IMessageBox>();
            _inputController = _container.Resolve<IInputController>();
            _windowFsm = _container.Resolve<IWindowFSM<EGameWindowType>>();
            _rankCalculator = _container.Resolve<IRankCalculator>();
            _rewardCalculator = _container.Resolve<IRewardCalculator>();
            _currencyStorage = _container.Resolve<ICurrencyStorage<ECurrencyType>>();
            _weaponDataProvider = _container.Resolve<IWeaponDataProvider>();
            _botManager = _container.Resolve<IBotManager>();
            _analytics = _container.Resolve<IAnalyticsEvents>();
            
            var landingAreaController = _container.Resolve<IGameRoundLandingAreaController>();
            // Disconnect handling is hooked up only once the landing area step completes, so
            // disconnects before that cannot end the round here.
            landingAreaController.AddOnComplete(() => { _networkEventSystem.OnPlayerDisconnected += OnPlayerDisconnected; });
            
            _rewardCalculator.Initialize(_localPlayer);
            // Also resets the results controller's IsOpen flag.
            _battleResults.Initialize(_localPlayer);
            _battleResultsPerson.Initialize(_localPlayer);
            _dangerCalculator.Initialize(_localPlayer);

            // Characters already stored are subscribed here and later ones through OnAddCharacter,
            // so each stored character's death reaches OtherPlayerDie.
            foreach (var character in _charactersStorage.GetCharacters()) character.OnDie += OtherPlayerDie;

            _charactersStorage.OnAddCharacter += OnAddCharacterToCharactersStorage;

            _localPlayer.Model.OnDie += LocalPlayerOnOnDie;

            // Round completion takes the faded path to the results table.
            _gameRoundController.AddOnComplete(ShowResultsTableWithFade);
        }

        private void OnAddCharacterToCharactersStorage(ICharacter character)
        {
            character.OnDie += OtherPlayerDie;
        }

        /// <summary>
        /// Runs on any character's death; the round ends only when the alive counter reads exactly
        /// one, for example after dropping from 2 to 1.
        /// </summary>
        private void OtherPlayerDie()
        {
            if (_aliveCounterBehavior.CurrentAlive == 1) ShowResultsTableWithFade();
        }

        /// <summary>
        /// Marks the local player dead and broadcasts weapon, hit type, killer and assists to all
        /// clients. It then hides the HUD, locks input, and hides the avatar, its collisions and
        /// its weapons. The kill camera calls ShowResultsTable directly, skipping the calculations
        /// in ShowResultsTableWithFade, so rank, reward and danger are computed here instead.
        /// </summary>
        private void LocalPlayerOnOnDie(EHitType hitType, EWeaponType weaponType, int damageOwnerId, int weaponId, int[] assists)
        {
            _localPlayer.Die();

            // The null-conditional skips the broadcast when no RPC controller is present.
            _localPlayer.NetworkContainer.NetworkRpcController?.RPC(
                RpcOnPlayerDieName,
                ERPCTargets.All,
                (int)weaponType,
                (int)hitType,
                damageOwnerId,
                weaponId,
                assists);

            _hudController.DeactivateHudRoot();
            _inputController.SetInputLockState(true);
            _localPlayer.AvatarsContainer.AvatarController.SetVisible(false);
            _localPlayer.AvatarsContainer.AvatarController.SetCollisionState(false);
            _localPlayer.WeaponsContainer.SetWeaponsVisibleState(false);

            _killCamera.OnDie(damageOwnerId, _weaponDataProvider.GetWeaponDataById(weaponId).WeaponName, false, ShowResultsTable);
            CalculateAndSetRank();
            CalculateAndSetReward();
            CalculateAndSetDanger();
        }

        /// <summary>
        /// Counts live characters other than the disconnected one. If the local player and one
        /// opponent are alive and the opponent leaves, the count is 1 and the round ends. A
        /// disconnect of the local player is ignored.
        /// </summary>
        private void OnPlayerDisconnected(int disconnectedPlayerId)
        {
            if (disconnectedPlayerId != _localPlayer.Id &&
                _charactersStorage.GetCharacters().Count(c => c.Id != disconnectedPlayerId && c.Model.IsLive) == 1)
            {
                // Only the master client writes this shared network property.
                if (_networkProperties.LocalPlayerIsMaster)
                    _networkProperties.SetProperty("C4", "TRUE");

                // The leaving character, if it is still stored, is marked dead before the table is
                // shown.
                _charactersStorage.GetCharacterById(disconnectedPlayerId)?.Die();

                ShowResultsTableWithFade();
            }
        }

        /// <summary>
        /// Computes the results first, then clears other windows, the message box and the HUD, and
        /// runs a fast fade whose completion shows the table. A fallen local player has already
        /// taken its own path to the table, and a fall after this one takes none.
        /// </summary>
        private void ShowResultsTableWithFade()
        {
            if (!_localPlayer.Model.IsLive) return;
            _localPlayer.Model.OnDie -= LocalPlayerOnOnDie;

            CalculateAndSetRank();
            CalculateAndSetReward();
            CalculateAndSetDanger();

            _windowFsm.Advance(EGameWindowType.NothingWindow);
            _messageBox.Close();
            _hudController.DeactivateHudRoot();
            _screenFadeController.BeginFastFade(ShowResultsTable, false);
        }

        /// <summary>
        /// OnClose is subscribed before the window advance. ShowDanger throws unless the
        /// controller's Show has already set IsOpen. Only after that are the network disconnected
        /// and the bots removed.
        /// </summary>
        private void ShowResultsTable()
        {
            _analytics.UnbindGameEvents();

            // Ping-based disconnect detection is switched off before the connection is closed
            // below.
            _networkDiconnectObserver.SetDisconnectByPingEnable(false);

            _battleResults.OnClose += BattleResultsControllerOnClose;
            _windowFsm.Advance(EGameWindowType.BattleResultsWindow);
            
            _battleResults.ShowDanger();

            _networkConnector.Disconnect();
            _botManager.RemoveAllBots();
            _container.Resolve<IBattleResultsPerson>().Show();
        }

        /// <summary>
        /// Leaving the results counts one more game and saves before exiting the scene.
        /// </summary>
        private void BattleResultsControllerOnClose()
        {
            _container.Resolve<IBattleResultsPerson>().Close();
            _sharedData.GamesCount++;
            _sharedData.Save();
            _gameSceneLogic.ExitGame();
        }

        private void CalculateAndSetRank()
        {
            var rank = _rankCalculator.CalculateRank();
            _battleResults.SetRank(rank);
        }

        /// <summary>
        /// Coins are credited here, before the window opens; the results controller only displays
        /// the amount and later adds just the ad bonus.
        /// </summary>
        private void CalculateAndSetReward()
        {
            var rewardInMoney = _rewardCalculator.CalculateReward();
            _currencyStorage.AddCurrency(ECurrencyType.Soft, rewardInMoney);

            _battleResults.SetReward(rewardInMoney);
        }

        /// <summary>
        /// The previous public danger is read before the shared data is overwritten and saved. For
        /// example, 120 before and 135 now gives a delta of 15 for the results window.
        /// </summary>
        private void CalculateAndSetDanger()
        {
            int lastDanger = _sharedData.PlayerDangerPublic;
            int internalDanger = _dangerCalculator.GetInternalDanger();
            int publicDanger = _dangerCalculator.GetPublicDanger();
            _sharedData.PlayerDangerInternal = internalDanger;
            _sharedData.PlayerDangerPublic = publicDanger;
            _sharedData.Save();
            
            int dangerDelta = publicDanger - lastDanger;
            _battleResults.SetDangerDelta(dangerDelta);
        }

        /// <summary>
        /// Removes the storage, disconnect, local death and results close subscriptions, and
        /// disposes the danger calculator.
        /// </summary>
        public void Dispose()
        {
            _charactersStorage.OnAddCharacter -= OnAddCharacterToCharactersStorage;
            _networkEventSystem.OnPlayerDisconnected -= OnPlayerDisconnected;
            _localPlayer.Model.OnDie -= LocalPlayerOnOnDie;
            _battleResults.OnClose -= BattleResultsControllerOnClose;
            _dangerCalculator.Dispose();
        }
    }
}
