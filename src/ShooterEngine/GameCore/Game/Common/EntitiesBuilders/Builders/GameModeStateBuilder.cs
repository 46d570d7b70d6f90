/*
 * Maps the room's game mode to its state object. Each mode gets its own state class, built with
 * the DI container and the scene views that mode needs. The state is initialized with the local
 * player before it is returned. Deathmatch uses only the player info view, Polygon adds the
 * polygon spawn point view, and Survival adds the death area and aid kits views. Views the chosen
 * mode does not use are never touched here.
 */
using System;
using GameCore.Game.Deathmatch;
using GameCore.Game.Polygon;
using GameCore.Game.Survival;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Views;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Views;
using ShooterEngine.General.Enums;
using Zenject;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    /// <summary>Creates the state of the room's game mode over the scene container and starts it with the local player.</summary>
    public class GameModeStateBuilder : IGameModeStateBuilder
    {
        private readonly DiContainer _container;

        public GameModeStateBuilder(DiContainer container)
        {
            _container = container;
        }

        public IGameModeState BuildGameModeState(EGameMode gameMode, IPlayer playerCharacter, PlayerInfoView playerInfoView, SpawnPointProviderPolygonView spawnPointProviderPolygonView, DeathAreaView deathAreaView, AidKitsView aidKitsView)
        {
            switch (gameMode)
            {
                // Initialize runs before the state is handed back, so the caller always receives a
                // state already started for this player.
                case EGameMode.Deathmatch:
                    var deathmatch = new GameModeStateDeathmatch(_container, playerInfoView);
                    deathmatch.Initialize(playerCharacter);
                    return deathmatch;
                case EGameMode.Polygon:
                    var polygon = new GameModeStatePolygon(_container, playerInfoView, spawnPointProviderPolygonView);
                    polygon.Initialize(playerCharacter);
                    return polygon;
                case EGameMode.Survival:
                    var survival = new GameModeStateSurvival(_container, playerInfoView, deathAreaView, aidKitsView);
                    survival.Initialize(playerCharacter);
                    return survival;
                // An enum value with no case here, such as a newly added mode, throws rather than
                // returning null.
                default:
                    throw new NotSupportedException($"Error. No game mode state for {gameMode}.");
            }
        }
    }
}
