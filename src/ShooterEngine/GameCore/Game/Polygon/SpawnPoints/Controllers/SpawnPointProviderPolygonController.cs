using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers
{
    public class SpawnPointProviderPolygonController : ISpawnPointProviderPolygon
    {
        public void BinderInitialize(IBinder<ESpawnPointProviderPolygonLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public System.Collections.Generic.IList<SpawnPointInfo> GetAllStandPoints()
        {
            throw new System.NotImplementedException();
        }

        public IList<IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>> GetAllWayPointsGroups()
        {
            throw new System.NotImplementedException();
        }

        public SpawnPointInfo GetPlayerPoint()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize()
        {
            throw new System.NotImplementedException();
        }
    }
}
