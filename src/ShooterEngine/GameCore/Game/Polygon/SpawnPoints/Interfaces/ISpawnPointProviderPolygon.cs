/*
 * Read access to the shooting range's points: the player point, the stand and area points, and way
 * groups as start-end pairs. Initialize checks the points after binding.
 */
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderPolygon : ILogic<ESpawnPointProviderPolygonLogicUnit>
    {
        IList<SpawnPointInfo> GetAllAreaPoints();
        IList<SpawnPointInfo> GetAllStandPoints();
        IList<IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>> GetAllWayPointsGroups();
        SpawnPointInfo GetPlayerPoint();
        void Initialize();
    }
}
