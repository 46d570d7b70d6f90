using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using UnityEngine;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers
{
    public class BotsPolygonWayPointsGroup : MonoBehaviour
    {
        private IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>> pointsPair;
        private List<IBot> bots;

        public BotsPolygonWayPointsGroup(IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>> pointsPair, List<IBot> bots)
        {
            this.pointsPair = pointsPair;
            this.bots = bots;
        }
    }
}
