using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderPolygon
    {
        object GetAllStandPoints();
        IList<IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>> GetAllWayPointsGroups();
        SpawnPointInfo GetPlayerPoint();
        void Initialize();
    }
}
