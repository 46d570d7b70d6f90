/*
 * Wires the mode-selection screen: Build registers a start-game callback and shows the Polygon
 * mode only in debug builds. When a mode is started, the callback picks a random enabled map and
 * looks up the configured player cap for that mode. If ping is above the configured limit, it goes
 * straight to a randomly named room; otherwise it asks matchmaking to join or create a room using
 * a mode-specific filter. Both paths load the match scene on success. On failure they show a
 * localized error box whose button returns to the Login scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.PluginWrappers.Localization.Interfaces;
using General.Enums;
using ShooterEngine.GameCore.Lobby.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.Matchmaking.Interafeces;
using ShooterEngine.GameCore.Lobby.SelectMode.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Interfaces;
using Zenject;
using Network.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.EntitiesBuilders.Builders
{
    internal class SelectModeControllerBuilder : ISelectModeControllerBuilder
    {
        private readonly ISelectModeController _selectModeController;
        private readonly DiContainer _container;

        public SelectModeControllerBuilder(ISelectModeController selectModeController, DiContainer container)
        {
            _selectModeController = selectModeController;
            _container = container;
        }

        // Maps each mode to the config key that holds its room size. A mode missing from this
        // table makes the lookup inside the callback throw KeyNotFoundException. The Restart step
        // sizes its room by the same table.
        internal static readonly Dictionary<EGameMode, EConfigProperty> maxPlayersCountConfigsDictionary = new Dictionary<EGameMode, EConfigProperty>
        {
            {EGameMode.Deathmatch, EConfigProperty.MaxCharactersCountInDeathmatch},
            {EGameMode.Survival, EConfigProperty.MaxCharactersCountInSurvival},
            {EGameMode.Polygon, EConfigProperty.MaxCharactersCountInPolygon}
        };

        public void Build()
        {
            // These services are resolved once here and captured by the callback. The translator,
            // ping provider, SharedData and matchmaking services are instead resolved each time a
            // game is started.
            var configsProvider = _container.Resolve<IConfigsProvider<EConfigProperty>>();
            var sceneNavigation = _container.Resolve<ISceneNavigation<ESceneType>>();
            var messageBox = _container.Resolve<IMessageBox>();
            var mapInfoDataProvider = _container.Resolve<IMapInfoDataProvider>();
            var networkRoomCreator = _container.Resolve<INetworkRoomCreator<EGameMode>>();

            _selectModeController.SetOnStartGameCallback(gameMode =>
            {
                // Polygon has its own scene; every other mode loads the shared Game scene.
                var sceneForLoading = gameMode == EGameMode.Polygon ? ESceneType.Polygon : ESceneType.Game;
                var translator = _container.Resolve<ITranslator>();
                var maxPing = configsProvider.GetIntegerValue(EConfigProperty.MaxPingForOnlinePlay);
                var maxPlayersCountInRoom = configsProvider.GetIntegerValue(maxPlayersCountConfigsDictionary[gameMode]);
                // Sorting by a fresh random value for each element shuffles the maps, so taking
                // the first enabled one picks a random enabled map. If no map is enabled,
                // FirstOrDefault returns the default value.
                var randomMap = mapInfoDataProvider.GetAllMapsInfo().OrderBy(m => UnityEngine.Random.value)
                    .Where(m => m.Enabled).FirstOrDefault();
                var mapKey = randomMap.Key;

                // Above the ping limit the matchmaking filter is skipped. A room named Room plus a
                // number from 1000 to 9998 is created or joined directly, because the integer
                // overload of Random.Range excludes its upper bound.
                if (_container.Resolve<INetworkPingProvider<CloudRegionCode>>().GetPing() > maxPing)
                {
                    networkRoomCreator.CreateJoinRoom(
                        $"Room{UnityEngine.Random.Range(1000, 9999)}",
                        mapKey, maxPlayersCountInRoom, gameMode, _container.Resolve<SharedData>().PlayerDangerInternal, roomCreated =>
                        {
                            if (roomCreated)
                            {
                                sceneNavigation.LoadSceneAsync(sceneForLoading);
                                return;
                            }

                            messageBox.ShowMessage(
                                translator.Get("ERROR"),
                                translator.Get("CONNECTION_FAILED"),
                                () => { sceneNavigation.LoadScene(ESceneType.Login); },
                                translator.Get("OK")
                            );
                        });

                    return;
                }

                // The lobby filter is built from the mode and the player cap. The callback's bool
                // reports whether a room was joined or created.
                _container.Resolve<INetworkMatchmaking<EGameMode>>().JoinOrCreateRoom(mapKey, maxPlayersCountInRoom,
                    gameMode, _container.Resolve<IMatchmakingRules>().GetSqlFilter(gameMode, maxPlayersCountInRoom),
                    _container.Resolve<SharedData>().PlayerDangerInternal, result =>
                    {
                        if (result)
                        {
                            sceneNavigation.LoadSceneAsync(sceneForLoading);
                            return;
                        }

                        messageBox.ShowMessage(
                            translator.Get("ERROR"),
                            translator.Get("CONNECTION_FAILED"),
                            () => { sceneNavigation.LoadScene(ESceneType.Login); },
                            translator.Get("OK")
                        );
                    });
            });

            // Polygon stays hidden unless the IsDebugBuild config flag is true.
            var isDebugBuild = configsProvider.GetBooleanValue(EConfigProperty.IsDebugBuild);
            _selectModeController.SetGameModeVisible(EGameMode.Polygon, isDebugBuild);
        }
    }
}
