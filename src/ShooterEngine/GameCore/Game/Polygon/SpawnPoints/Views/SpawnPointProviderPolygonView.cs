using System.Collections.Generic;
using System.Linq;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views
{
    /// <summary>
    /// The shooting range's places: where the player stands, where stand bots stand, where the area
    /// bot may appear, and the ways the way bots walk. Each way group's children, taken two by two,
    /// are the start and end of one way. All of them are handed to the logic when bound.
    /// </summary>
    public class SpawnPointProviderPolygonView : MonoBehaviour, IView<ESpawnPointProviderPolygonLogicUnit>
    {
        public Transform PlayerPoint;
        public Transform[] StandPoints = new Transform[0];
        public Transform[] AreaPoints = new Transform[0];
        public Transform[] WayPointsGroups = new Transform[0];

        public void BinderInitialize(IBinder<ESpawnPointProviderPolygonLogicUnit> binder)
        {
            binder.InvokeEvent(ESpawnPointProviderPolygonLogicUnit.SetPlayerPoint, SpawnPointSelection.FromTransforms(new[] { PlayerPoint }).Single());
            binder.InvokeEvent(ESpawnPointProviderPolygonLogicUnit.SetStandPoints, SpawnPointSelection.FromTransforms(StandPoints));
            binder.InvokeEvent(ESpawnPointProviderPolygonLogicUnit.SetAreaPoints, SpawnPointSelection.FromTransforms(AreaPoints));
            binder.InvokeEvent(ESpawnPointProviderPolygonLogicUnit.SetWayPointsGroups, WayPointsGroups.Select(ReadWays).ToArray());
        }

        private static IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>> ReadWays(Transform group)
        {
            var points = SpawnPointSelection.FromTransforms(group.Cast<Transform>());
            return Enumerable.Range(0, points.Length / 2)
                .Select(i => new KeyValuePair<SpawnPointInfo, SpawnPointInfo>(points[2 * i], points[2 * i + 1]))
                .ToList();
        }
    }
}
