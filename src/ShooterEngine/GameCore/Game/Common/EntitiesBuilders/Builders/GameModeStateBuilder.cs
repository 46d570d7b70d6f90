using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Views;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Views;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    public class GameModeStateBuilder : IGameModeStateBuilder
    {
        public IGameModeState BuildGameModeState(object v, object playerCharacter, PlayerInfoView playerInfoView, SpawnPointProviderPolygonView spawnPointProviderPolygonView, DeathAreaView deathAreaView, AidKitsView aidKitsView)
        {
            throw new System.NotImplementedException();
        }
    }
}
