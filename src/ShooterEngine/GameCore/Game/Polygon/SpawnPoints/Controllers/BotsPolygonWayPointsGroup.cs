using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers
{
    /// <summary>Way bots that share one group of ways: the bot at each index walks the way at the same index, from its first point to its second and back.</summary>
    public class BotsPolygonWayPointsGroup
    {
        public BotsPolygonWayPointsGroup(IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>> pointsPair, List<IBot> bots)
        {
            PointsPairs = pointsPair;
            Bots = bots;
        }

        public IList<KeyValuePair<SpawnPointInfo, SpawnPointInfo>> PointsPairs { get; }
        public List<IBot> Bots { get; }
    }
}
