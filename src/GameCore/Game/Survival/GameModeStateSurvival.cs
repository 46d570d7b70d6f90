/*
 * Initialize first binds this mode's services as singletons, then resolves and wires them. The
 * information panel and death area are bound to their views. On the master client only, bots are
 * spawned. The inventory operations are created and passed into the landing operations, and
 * finally the results operations and panel data are set up. CustomUpdate and Dispose use the
 * fields that Initialize fills, so Initialize must come first.
 */
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Controllers;
using Engine.LBV.Interfaces;
using GameCore.Game.Common.InputController.Controllers;
using GameCore.Game.Survival.Operations.Implementations;
using ShooterEngine.GameCore.Game.Common.BattleResults.SurvivalResultsOperations.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Common.RewardCalculator.Interfaces;
using ShooterEngine.GameCore.Game.DangerCalculator.Implementations;
using ShooterEngine.GameCore.Game.DangerCalculator.Interfaces;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Enums;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Controllers.Factories;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces.Factories;
using ShooterEngine.GameCore.Game.Survival.Operations.Implementations;
using ShooterEngine.GameCore.Game.Survival.RankCalculator.Implementations;
using ShooterEngine.GameCore.Game.Survival.RewardCalculator.Implementations;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;
using Zenject;

namespace GameCore.Game.Survival
{
    /// <summary>
    /// Runs one survival match. The master client fills the match with bots that wait for the
    /// flight. The landing operations take the player from the landing area through the flight
    /// and the jump to the ground, where the inventory operations take drop items and use aid
    /// kits, and the results operations end the match when the player falls or is the last one
    /// standing.
    /// </summary>
    public class GameModeStateSurvival : IGameModeState
    {
        private readonly DiContainer _container;
        private readonly IView<EPlayerInfoLogicUnit> _playerInfoView;
        private readonly IView<EDeathAreaLogicUnit> _deathAreaView;
        private readonly IView<EAidKitsLogicUnit> _aidKitsView;
        /// <summary>
        /// The player whose nearby drop item drives the action button each frame.
        /// </summary>
        private IPlayer _localPlayer;
        private IDropItemMediator _dropItemMediator;
        private LandingOperationsSurvival _landingOperations;
        private SurvivalResultsOperations _resultsOperations;
        private IPlayerInfoController _playerInfoController;

        public GameModeStateSurvival(DiContainer container, IView<EPlayerInfoLogicUnit> playerInfoView, IView<EDeathAreaLogicUnit> deathAreaView, IView<EAidKitsLogicUnit> aidKitsView)
        {
            _container = container;
            _playerInfoView = playerInfoView;
            _deathAreaView = deathAreaView;
            _aidKitsView = aidKitsView;
        }

        public void Initialize(IPlayer localPlayer)
        {
            // Bindings come before any Resolve below, so the singletons are created with this
            // mode's implementations; the input builder here is the full GameInputBuilder.
            _container.Bind<IInputBuilder>().To<GameInputBuilder>().AsSingle();
            _container.Bind<IRankCalculator>().To<RankCalculatorSurvival>().AsSingle();
            _container.Bind<IRewardCalculator>().To<RewardCalculatorSurvival>().AsSingle();
            _container.Bind<IDangerCalculator>().To<DangerCalculator>().AsSingle();
            _container.Bind<IAirplaneFactory>().To<AirplaneFactory>().AsSingle();
            _container.Bind<IBotSurvivalController>().To<BotSurvivalController>().AsSingle();
            _container.Bind<IPlayerInfoController>().To<PlayerInfoControllerDeathmatch>().AsSingle();

            // The panel controller is resolved and bound to its view before Initialization feeds
            // it the player's model and statistics at the end.
            _playerInfoController = _container.Resolve<IPlayerInfoController>();
            _playerInfoController.Bind(_playerInfoView);
            // The death area controller is resolved here but bound elsewhere.
            _container.Resolve<IDeathAreaController>().Bind(_deathAreaView);

            // Only the master spawns bots, so each match gets one set.
            if (localPlayer.NetworkContainer.NetworkPlayerProperties.LocalPlayerIsMaster)
            {
                // One slot is kept for the local player: a maximum of 20 characters gives 19 bots,
                // and a maximum of 1 or less spawns none.
                var botCount = _container.Resolve<IConfigsProvider<EConfigProperty>>()
                    .GetIntegerValue(EConfigProperty.MaxCharactersCountInSurvival) - 1;
                var botManager = _container.Resolve<IBotManager>();
                for (var i = 0; i < botCount; i++)
                    botManager.CreateSpawnDetmatchBot(false);
            }

            _localPlayer = localPlayer;
            _dropItemMediator = _container.Resolve<IDropItemMediator>();
            // The inventory operations get the local player and the HUD, window and aid-kit
            // services, and are bound to the aid-kit view before the landing operations receive
            // them.
            var inventoryOperations = new InventoryOperationsSurvival(_dropItemMediator, _container.Resolve<IWindowFSM<EGameWindowType>>(),
                _container.Resolve<IHudController>(), _container.Resolve<IAidKitsDataProvider>(), localPlayer);
            inventoryOperations.Bind(_aidKitsView);

            // Landing operations take the container and the inventory operations, and are
            // initialized before the results operations.
            _landingOperations = new LandingOperationsSurvival(_container);
            _landingOperations.Initialize(localPlayer, inventoryOperations);

            _resultsOperations = new SurvivalResultsOperations(_container);
            _resultsOperations.Initialize(localPlayer);

            _playerInfoController.Initialization(localPlayer.Model, localPlayer.StatisticContainer);
        }

        /// <summary>
        /// Per frame, landing runs first, then the action button is refreshed for the local player,
        /// then the info panel.
        /// </summary>
        public void CustomUpdate(float deltaTime)
        {
            _landingOperations.CustomUpdate(deltaTime);
            _dropItemMediator.UpdateActionButton(_localPlayer);
            _playerInfoController.CustomUpdate(deltaTime);
        }

        /// <summary>
        /// Disposes the landing operations, the results operations and the panel controller; the
        /// inventory operations and drop-item mediator are not disposed here.
        /// </summary>
        public void Dispose()
        {
            _landingOperations.Dispose();
            _resultsOperations.Dispose();
            _playerInfoController.Dispose();
        }
    }
}
