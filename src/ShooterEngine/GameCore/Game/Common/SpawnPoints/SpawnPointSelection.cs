using System.Collections.Generic;
using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints
{
    /// <summary>Reads spawn points from the scene's transforms and picks free ones among them.</summary>
    public static class SpawnPointSelection
    {
        public static SpawnPointInfo[] FromTransforms(IEnumerable<Transform> points) =>
            points.Select(point => new SpawnPointInfo { Position = point.position, Rotation = point.rotation, Id = point.name }).ToArray();

        /// <summary>The points with none of the characters within the radius.</summary>
        public static IEnumerable<SpawnPointInfo> Free(IEnumerable<SpawnPointInfo> points, IEnumerable<ICharacter> characters, float freeRadius)
        {
            var blocking = characters.ToList();
            return points.Where(point => blocking.All(character => Vector3.Distance(character.Position, point.Position) >= freeRadius));
        }

        /// <summary>A random point with no living character within the radius; when every point is taken, any point.</summary>
        public static SpawnPointInfo RandomFreeOrAny(SpawnPointInfo[] points, IEnumerable<ICharacter> characters, float freeRadius)
        {
            var free = Free(points, characters.Where(character => character.Model.IsLive), freeRadius).ToArray();
            var candidates = free.Length > 0 ? free : points;
            return candidates[Random.Range(0, candidates.Length)];
        }
    }
}
