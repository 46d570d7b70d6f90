using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    public class BotSpawnerPolygon : IBotSpawnerPolygon
    {
        public void ConfigureAreaBotRespawn(IBot bot)
        {
            throw new System.NotImplementedException();
        }

        public void ConfigureStandBotRespawn(IBot bot)
        {
            throw new System.NotImplementedException();
        }

        public void ConfigureWayBotsGroupRespawn(BotsPolygonWayPointsGroup waysPointsGroup)
        {
            throw new System.NotImplementedException();
        }

        public void SpawnAreaBot(IBot bot)
        {
            throw new System.NotImplementedException();
        }

        public void SpawnStandBot(IBot bot)
        {
            throw new System.NotImplementedException();
        }

        public void SpawnWayBotsGroup(BotsPolygonWayPointsGroup waysPointsGroup)
        {
            throw new System.NotImplementedException();
        }
    }
}
