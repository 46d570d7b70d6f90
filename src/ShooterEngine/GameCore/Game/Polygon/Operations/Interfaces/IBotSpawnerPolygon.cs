/*
 * Shooting range bot placement: each Configure call must come before the matching Spawn call for
 * that bot or group, because spawning looks up the point source that configuring recorded.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces
{
    public interface IBotSpawnerPolygon
    {
        void ConfigureAreaBotRespawn(IBot bot);
        void ConfigureStandBotRespawn(IBot bot);
        void ConfigureWayBotsGroupRespawn(BotsPolygonWayPointsGroup waysPointsGroup);
        void SpawnAreaBot(IBot bot);
        void SpawnStandBot(IBot bot);
        void SpawnWayBotsGroup(BotsPolygonWayPointsGroup waysPointsGroup);
    }
}
