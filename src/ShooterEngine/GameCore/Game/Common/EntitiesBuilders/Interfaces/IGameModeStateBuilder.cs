/*
 * Contract for creating the state object of a game mode for the local player. It takes every view
 * any mode might need, so one call site serves all modes, and an implementation may use only some
 * of them.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Views;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Views;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces
{
    public interface IGameModeStateBuilder
    {
        IGameModeState BuildGameModeState(EGameMode gameMode, IPlayer playerCharacter, PlayerInfoView playerInfoView, SpawnPointProviderPolygonView spawnPointProviderPolygonView, DeathAreaView deathAreaView, AidKitsView aidKitsView);
    }
}
