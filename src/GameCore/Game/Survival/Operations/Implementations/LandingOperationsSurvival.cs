/*
 * Drives the local client through the start of a survival round, from a pre-match area to landing
 * on the map. Initialize resolves services from the container, hides the fighting HUD, places the
 * player in the landing area and registers LandingAreaOnComplete. The master client also picks the
 * airplane's start and finish points and publishes their ids as network properties. When the area
 * completes, parachutes and the airplane are created and a screen fade leads into
 * AirplaneInFlight. The jump-area event or the airdrop button calls JumpFromAirplane, and the
 * first ground touch after that switches to normal play, with the IInputBuilder binding swapped
 * and re-resolved at each stage.
 */
using UnityEngine;

using System;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.InputController.Controllers;
using Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders;
using ShooterEngine.General.AnalyticsEvents.Enums;
using Zenject;
using Engine.Extensions.WindowFSM.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using ShooterEngine.GameCore.Game.Common.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces.Factories;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories;
using ShooterEngine.GameCore.Game.Survival.Operations.Implementations;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.ScreenFade.Interfaces;


namespace GameCore.Game.Survival.Operations.Implementations
{
    public class LandingOperationsSurvival : ILandingOperationsSurvival, IUpdatable, IDisposable
    {
        /// <summary>
        /// Round timing levels in seconds, passed in LandingAreaOnComplete in this order:
        /// animations use the first and third (30 and 10), and sounds use all three (30, 20, 10).
        /// </summary>
        private const float TimeAnimationLevelOne = 30f;
        private const float TimeAnimationLevelTwo = 20f;
        private const float TimeAnimationLevelThree = 10f;

        /// <summary>
        /// Third-person camera offset and vertical angle clamp applied to the local avatar while it
        /// descends after jumping.
        /// </summary>
        private readonly Vector3 CameraAirdropOffset = new Vector3(1f, 2.5f, -10);
        private readonly Vector2 CameraAirdropAngleClamp = new Vector2(-70, 30);

        private const float CountSpawnedForRunDeathArea = 0.75f;

        /// <summary>
        /// Network property keys shared by the master's write in Initialize and every client's read
        /// in PreparingToFlight, so both sides must use the same strings.
        /// </summary>
        private const string StartAirplanePointPropertyName = "startAirplanePoint";
        private const string FinishAirplanePointPropertyName = "finishAirplanePoint";

        /// <summary>
        /// Used as a service locator: each stage resolves what it needs, and the IInputBuilder
        /// binding on it is replaced as the stages change.
        /// </summary>
        private readonly DiContainer _container;

        private IPlayer _localPlayer;
        private IPlayerSpawnerBehavior _playerSpawner;
        private IHudController _hudController;
        private IAirplaneController _airplaneController;

        private IInputBuilder _inputBuilder;
        private IInputController _inputController;
        private IGameRoundController _gameRoundController;
        private IScreenFadeController _screenFade;
        private IInventoryOperationsSurvival _inventoryOperations;
        private ICameraControllerSwitcher _cameraControllerSwitcher;
        private ICameraControllerSwitcherBuilder _cameraControllerSwitcherBuilder;
        private INetworkProperties _networkProperties;
        private IDecalController _decalController;
        private IConfigsProvider<EConfigProperty> _configsProvider;
        private IRadar _radarController;
        private IDeathAreaController _deathAreaController;
        private ICharactersStorage _charactersStorage;
        private IWindowFSM<EGameWindowType> _windowFsm;
        private IAliveCounterBehavior _aliveCounterBehavior;
        private IAnalyticsEvents _analytics;

        /// <summary>
        /// Set once the local player has left the airplane, so JumpFromAirplane runs its body only
        /// once.
        /// </summary>
        private bool _playerJumpedFromAirplane;

        private int _countCharacterSpawn;

        public LandingOperationsSurvival(DiContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Must run before any other stage. It fills the fields that the later callbacks use and
        /// registers LandingAreaOnComplete, which starts the rest of the sequence.
        /// </summary>
        public void Initialize(IPlayer localPlayer, IInventoryOperationsSurvival inventoryOperations)
        {
            _localPlayer = localPlayer;
            _inventoryOperations = inventoryOperations;

            _playerSpawner = _container.Resolve<IPlayerSpawnerBehavior>();
            _hudController = _container.Resolve<IHudController>();
            _inputController = _container.Resolve<IInputController>();
            _inputBuilder = _container.Resolve<IInputBuilder>();
            _gameRoundController = _container.Resolve<IGameRoundController>();
            _screenFade = _container.Resolve<IScreenFadeController>();

            _cameraControllerSwitcher = _container.Resolve<ICameraControllerSwitcher>();
            _cameraControllerSwitcherBuilder = _container.Resolve<ICameraControllerSwitcherBuilder>();
            _networkProperties = _container.Resolve<INetworkProperties>();
            _decalController = _container.Resolve<IDecalController>();
            _configsProvider = _container.Resolve<IConfigsProvider<EConfigProperty>>();
            _radarController = _container.Resolve<IRadar>();
            _charactersStorage = _container.Resolve<ICharactersStorage>();
            _windowFsm = _container.Resolve<IWindowFSM<EGameWindowType>>();
            _aliveCounterBehavior = _container.Resolve<IAliveCounterBehavior>();
            _analytics = _container.Resolve<IAnalyticsEvents>();

            var gameLandingAreaController = _container.Resolve<IGameRoundLandingAreaController>();
            // Completion of the landing area is the only path into LandingAreaOnComplete and so to
            // the airplane. The callback is registered before the area controller starts.
            gameLandingAreaController.AddOnComplete(LandingAreaOnComplete);
            gameLandingAreaController.Initialize();

            _decalController.SetVisibleHp(false);
            _decalController.SetVisibleNickname(true);
            // HP is hidden and nicknames are shown, but the decals as a whole are visible only
            // when the debug-build config flag is set.
            _decalController.SetVisible(_configsProvider.GetBooleanValue(EConfigProperty.IsDebugBuild));

            // Only the master chooses the airplane route, so every client builds the same airplane
            // from the shared ids in PreparingToFlight.
            if (_networkProperties.LocalPlayerIsMaster)
            {
                var airplaneSpawnPointProvider = _container.Resolve<ISpawnPointProviderAirplane>();
                var startAirplanePoint = airplaneSpawnPointProvider.GetRandomAirplaneSpawnPoint();
                // The finish point is chosen from the start point's position, so the start point
                // must be picked first.
                var finishedAirplanePoint = airplaneSpawnPointProvider.GetFarAirplaneSpawnPoint(startAirplanePoint.Position);

                _networkProperties.SetProperty(StartAirplanePointPropertyName, startAirplanePoint.Id);
                _networkProperties.SetProperty(FinishAirplanePointPropertyName, finishedAirplanePoint.Id);
            }

            // In the landing area only fists are usable: weapon buttons, inventory, aid kit and
            // armor are hidden, and the fist attack button is shown.
            _hudController.SetWeaponButtonsState(false);
            _hudController.SetElementState(EHudControllerElement.InventoryButton, false);
            _hudController.SetElementState(EHudControllerElement.AidKitButton, false);
            _hudController.SetElementState(EHudControllerElement.PlayerArmor, false);
            _hudController.SetElementState(EHudControllerElement.FistAttackButton, true);

            var provider = _container.Resolve<ISpawnPointProviderLandingArea>();
            var spawnPoint = provider.GetRandomFreeSpawnPoint(TimeAnimationLevelThree);
            var cameraBuilder = _container.Resolve<IWalkingCameraBuilder>();

            // The player is placed at a random free landing-area spawn point with a walking
            // camera, and then the default weapon is selected.
            cameraBuilder.Build(_localPlayer, spawnPoint);
            _container.Resolve<IWeaponDefaultSelector>().Select();

            var characters = _charactersStorage.GetCharacters();

            // Damage is turned off for the characters already stored and, through the
            // OnAddCharacter handler, for any added later. SetActiveTakeDamage acts only on local
            // characters.
            foreach (var character in characters)
                SetActiveTakeDamage(character, false);

            _charactersStorage.OnAddCharacter += (character) => SetActiveTakeDamage(character, false);

            _analytics.AnalyticsBattleFinishController.SetGameStage(EStageGameType.Airport);
        }

        /// <summary>
        /// Runs when the landing area ends. It sets the alive counter's maximum, starts the round,
        /// hides the HUD and gives every player a parachute, then begins the fade and prepares the
        /// flight.
        /// </summary>
        private void LandingAreaOnComplete()
        {
            _windowFsm.Advance(EGameWindowType.NothingWindow);
            // The maximum is the character count at this moment.
            _aliveCounterBehavior.SetMaxCharactersCount(_charactersStorage.CharactersCount);

            _gameRoundController.Initialize(EGameMode.Survival);
            _gameRoundController.SetTimeAnimationLevels(new float[] { TimeAnimationLevelOne, TimeAnimationLevelThree });
            _gameRoundController.SetTimeSoundsLevels(new float[] { TimeAnimationLevelOne, TimeAnimationLevelTwo, TimeAnimationLevelThree });

            _hudController.HideAllElements();
            // Stops any aim in progress; the null-conditional skips this when the player has no
            // weapons container.
            _localPlayer.WeaponsContainer?.DefaultWeapon.AimBehavior.StopAim();

            var parachuteFactory = _container.Resolve<IParachuteFactory>();

            foreach (var player in _charactersStorage.GetPlayers())
            {
                var parachute = parachuteFactory.CreateParachute(player);
                player.AvatarsContainer.SetParachuteController(parachute);
            }

            // The fade callback enters the flight stage only if the round is still in progress,
            // and then finishes the fade. AirplaneInFlight needs the airplane and the
            // LandingInputBuilder binding that PreparingToFlight sets up; PreparingToFlight runs
            // right after BeginFastFade returns.
            _screenFade.BeginFastFade(() =>
            {
                if (_gameRoundController.RoundInProgress)
                {
                    AirplaneInFlight();
                    _screenFade.FinishFastFade(null);
                }
            }, false);
            PreparingToFlight();
        }

        /// <summary>
        /// Builds the airplane from the network-published route and makes it resolvable from the
        /// container. It then switches input building to LandingInputBuilder, hands the airplane to
        /// the bots and starts the death area.
        /// </summary>
        private void PreparingToFlight()
        {
            // The properties are cast to string, so the ids the master writes must be strings.
            var startAirplanePoint = (string) _networkProperties.GetProperty(StartAirplanePointPropertyName);
            var finishAirplanePoint = (string) _networkProperties.GetProperty(FinishAirplanePointPropertyName);
            var airplaneFactory = _container.Resolve<IAirplaneFactory>();

            _airplaneController = airplaneFactory.CreateAirplane(startAirplanePoint, finishAirplanePoint);
            _airplaneController.OnJumpArea += AirplaneOnJumpArea;

            // Binding the instance lets other services resolve this airplane from the container.
            _container.Bind<IAirplaneController>().FromInstance(_airplaneController);

            // Rebind replaces the previous IInputBuilder binding, so the resolve in
            // AirplaneInFlight returns LandingInputBuilder.
            _container.Rebind<IInputBuilder>().To<LandingInputBuilder>().AsSingle();
            _container.Resolve<IBotSurvivalController>().StartFlight(_airplaneController);

            var configs = _container.Resolve<IConfigsProvider<EConfigProperty>>();

            _deathAreaController = _container.Resolve<IDeathAreaController>();
            // The death area starts at the configured size and runs from the moment the flight is
            // prepared.
            _deathAreaController.Initialize(configs.GetFloatValue(EConfigProperty.DeathAreaStartSize));
            _deathAreaController.Run();
        }

        /// <summary>
        /// Entered from the fade callback. Each character gets a ground-touch handler that turns
        /// damage back on; because SetActiveTakeDamage acts only on local characters, only the
        /// local player regains damage on landing.
        /// </summary>
        private void AirplaneInFlight()
        {
            var characters = _charactersStorage.GetCharacters();

            foreach (var character in characters)
                character.AvatarHittingController.OnTouchGround += () => SetActiveTakeDamage(character, true);

            _hudController.SetElementState(EHudControllerElement.Crosshire, false);
            _localPlayer.Model.SetMoveDirection(Vector2.zero);
            _decalController.SetVisible(false);

            // The camera switcher is built around the airplane and the avatar's transform points,
            // and then the airplane camera is selected.
            _cameraControllerSwitcherBuilder.BuildCameraControllerSwitcher(_airplaneController, _localPlayer.AvatarTransformPoints.gameObject);
            _cameraControllerSwitcher.SetCameraController(ECameraControllerType.AirplaneCamera);

            _inputBuilder = _container.Resolve<IInputBuilder>();
            _inputBuilder.BuildLocalPlayerInput(_localPlayer);
            _analytics.AnalyticsBattleFinishController.SetGameStage(EStageGameType.Flight);
        }

        /// <summary>
        /// The flag tells whether the airplane is inside the jump area. Entering shows and
        /// subscribes the airdrop button, and leaving forces a jump. For example, a player who
        /// never presses the button jumps when the airplane leaves the area.
        /// </summary>
        private void AirplaneOnJumpArea(bool inArea)
        {
            if (inArea)
            {
                _inputController.SubscribeButtons(EInputEvents.AirdropButton, JumpFromAirplaneWithButton);
                _hudController.SetElementState(EHudControllerElement.AirdropButton, true);
                return;
            }

            JumpFromAirplane();
        }

        /// <summary>
        /// Only the button path records manual landing in analytics; the forced jump does not.
        /// </summary>
        private void JumpFromAirplaneWithButton()
        {
            _analytics.AnalyticsBattleFinishController.SetUseManualLanding();
            
            JumpFromAirplane();
        }

        /// <summary>
        /// Moves the local player from the airplane into free fall. Unsubscribing from the airplane
        /// event and the airdrop button stops further calls, and the flag makes any later call
        /// return at once.
        /// </summary>
        private void JumpFromAirplane()
        {
            if (_playerJumpedFromAirplane)
                return;

            _airplaneController.OnJumpArea -= AirplaneOnJumpArea;
            _inputController.UnSubscribeButtons(EInputEvents.AirdropButton, JumpFromAirplaneWithButton);

            _localPlayer.AvatarsContainer.AvatarController.SetWalkAudioState(false);
            _localPlayer.AvatarsContainer.AvatarController.InputMoveAxis(Vector2.zero);

            // All HUD elements are shown, and then those unusable in the air are hidden again,
            // including fist attack and jump.
            _hudController.ShowAllElements();
            _hudController.SetElementState(EHudControllerElement.ActionButton, false);
            _hudController.SetElementState(EHudControllerElement.AirdropButton, false);
            _hudController.SetElementState(EHudControllerElement.SniperScope, false);
            _hudController.SetElementState(EHudControllerElement.CrosshireHit, false);
            _hudController.SetWeaponButtonsState(false);
            _hudController.SetElementState(EHudControllerElement.FistAttackButton, false);
            _hudController.SetElementState(EHudControllerElement.AidKitButton, false);
            _hudController.SetElementState(EHudControllerElement.PlayerArmor, false);
            _hudController.SetElementState(EHudControllerElement.JumpButton, false);
            _hudController.SetElementState(EHudControllerElement.PlayerArmor, false);

            _decalController.SetVisible(_configsProvider.GetBooleanValue(EConfigProperty.IsDebugBuild));

            // The airplane camera stops its late update and the avatar camera is parented to its
            // own camera point before the player is spawned at the jump point. The avatar camera
            // then resumes late updates.
            _airplaneController.AirplaneCameraController.SetLateUpdateState(false);
            
            _localPlayer.AvatarsContainer.AvatarCameraController.SetCameraParent(_localPlayer.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.CameraParent.ToString()));
            _playerSpawner.SpawnPlayerAirdrop(_localPlayer, _airplaneController.GetJumpPoint());
            
            _localPlayer.AvatarsContainer.AvatarCameraController.SetLateUpdateState(true);
            // Move-direction animation updates stay off during the descent and are turned back on
            // in OnTouchGroundForLocalPlayer.
            _localPlayer.AvatarsContainer.AvatarAnimationController.SetMoveDirectionUpdateState(false);

            _cameraControllerSwitcher.SetCameraController(ECameraControllerType.ThirdPerson);
            // During the descent the third-person camera uses offset (1, 2.5, -10), with pitch
            // clamped to -70..30.
            _localPlayer.AvatarsContainer.AvatarCameraController.SetCameraOffsets(CameraAirdropOffset);
            _localPlayer.AvatarsContainer.AvatarCameraController.SetCameraAngleClamp(CameraAirdropAngleClamp);
            _localPlayer.AvatarsContainer.ParachuteController.InitializeAirdrop();

            // Rebinding and then resolving yields an AirdropInputBuilder, which builds the descent
            // input.
            _container.Rebind<IInputBuilder>().To<AirdropInputBuilder>().AsSingle();
            _inputBuilder = _container.Resolve<IInputBuilder>();

            _inputBuilder.BuildLocalPlayerInput(_localPlayer);

            // This handler removes itself on the first touch, so the switch to normal play happens
            // once.
            _localPlayer.AvatarsContainer.AvatarHittingController.OnTouchGround += OnTouchGroundForLocalPlayer;
            _playerJumpedFromAirplane = true;

            _radarController.Show();
            _analytics.AnalyticsBattleFinishController.SetGameStage(EStageGameType.Landing);
        }

        /// <summary>
        /// Handles the first ground touch after the jump. It switches to first person, restores
        /// fist attack, crosshair, jump, walk audio and move-direction animation, then builds game
        /// input.
        /// </summary>
        private void OnTouchGroundForLocalPlayer()
        {
            _cameraControllerSwitcher.SetCameraController(ECameraControllerType.FirstPerson);

            _hudController.SetElementState(EHudControllerElement.FistAttackButton, true);
            _hudController.SetElementState(EHudControllerElement.Crosshire, true);
            _hudController.SetElementState(EHudControllerElement.JumpButton, true);
            _localPlayer.AvatarsContainer.AvatarController.SetWalkAudioState(true);
            _localPlayer.AvatarsContainer.AvatarAnimationController.SetMoveDirectionUpdateState(true);

            _localPlayer.AvatarsContainer.AvatarHittingController.OnTouchGround -= OnTouchGroundForLocalPlayer;

            // GameInputBuilder is bound AsCached, while the earlier builders were bound AsSingle;
            // resolving right after yields the builder for the player's game input.
            _container.Rebind<IInputBuilder>().To<GameInputBuilder>().AsCached();
            _inputBuilder = _container.Resolve<IInputBuilder>();

            _inputBuilder.BuildLocalPlayerInput(_localPlayer);

            // The action and aid kit buttons are wired to the inventory operations only now, after
            // landing.
            _inputController.SubscribeButtons(EInputEvents.ActionButton, _inventoryOperations.OpenAndCollectDropItems);
            _inputController.SubscribeButtons(EInputEvents.AidKitButton, _inventoryOperations.TryToUseAidKit);

            _analytics.AnalyticsBattleFinishController.SetGameStage(EStageGameType.Game);
        }

        /// <summary>
        /// Only local characters are changed; calls for remote characters do nothing.
        /// </summary>
        private void SetActiveTakeDamage(ICharacter character, bool state)
        {
            if (character.IsLocal)
                character.AvatarHittingController.SetActiveTakeDamage(state);
        }

        public void CustomUpdate(float deltaTime)
        {
        }

        /// <summary>
        /// The airplane exists only after the landing area completes, so before that there is
        /// nothing to dispose.
        /// </summary>
        public void Dispose()
        {
            if (_airplaneController != null)
                _airplaneController.Dispose();
        }
    }
}
