/*
 * Stores the shooting range's player point, stand points, area points and way groups as the binder
 * delivers them, and returns them to callers. Until the binder sends them, the getters return
 * empty arrays. Initialize must run after the view has sent its points, because it checks the
 * player point and the area points.
 */
using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers
{
    /// <summary>Holds the shooting range's places as its view hands them over.</summary>
    public class SpawnPointProviderPolygonController : ISpawnPointProviderPolygon
    {
        private SpawnPointInfo? _playerPoint;
        private IList<SpawnPointInfo> _standPoints = new SpawnPointInfo[0];
        private IList<SpawnPointInfo> _areaPoints = new SpawnPointInfo[0];
        private IList<IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>> _wayPointsGroups = new IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>[0];

        public void BinderInitialize(IBinder<ESpawnPointProviderPolygonLogicUnit> binder)
        {
            // The casts expect the exact types the view sends: a boxed SpawnPointInfo and
            // SpawnPointInfo arrays. Any other payload type makes the cast throw.
            binder.AddListenerObject(ESpawnPointProviderPolygonLogicUnit.SetPlayerPoint, point => _playerPoint = (SpawnPointInfo)point);
            binder.AddListenerObject(ESpawnPointProviderPolygonLogicUnit.SetStandPoints, points => _standPoints = (SpawnPointInfo[])points);
            binder.AddListenerObject(ESpawnPointProviderPolygonLogicUnit.SetAreaPoints, points => _areaPoints = (SpawnPointInfo[])points);
            // Each group is a list of start-and-end pairs, so the payload must be an array of such
            // lists.
            binder.AddListenerObject(ESpawnPointProviderPolygonLogicUnit.SetWayPointsGroups, groups => _wayPointsGroups = (IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>[])groups);
        }

        /// <summary>The range cannot run without a place for the player and one for the area bot.</summary>
        public void Initialize()
        {
            if (_playerPoint == null)
                throw new Exception("Error. No player point on the polygon.");
            // Stand points and way groups are not checked, so they may stay empty.
            if (_areaPoints.Count == 0)
                throw new Exception("Error. No area bot points on the polygon.");
        }

        public IList<SpawnPointInfo> GetAllStandPoints() => _standPoints;

        public IList<SpawnPointInfo> GetAllAreaPoints() => _areaPoints;

        public IList<IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>>> GetAllWayPointsGroups() => _wayPointsGroups;

        /// <summary>
        /// Value throws on an empty nullable, so call this only after Initialize has passed.
        /// </summary>
        public SpawnPointInfo GetPlayerPoint() => _playerPoint.Value;
    }
}
