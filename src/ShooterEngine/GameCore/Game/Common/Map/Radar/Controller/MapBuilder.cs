using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
    /// <summary>Tells the radar and the full-screen map whose position they track and where the map's corners are in the world.</summary>
    public class MapBuilder : IMapBuilder
    {
        private readonly IRadar _radar;
        private readonly IFullScreenMap _fullScreenMap;

        public MapBuilder(IRadar radar, IFullScreenMap fullScreenMap)
        {
            _radar = radar;
            _fullScreenMap = fullScreenMap;
        }

        public void Build(IPlayer playerCharacter, Vector3 mapNorthEast, Vector3 mapWestSouth)
        {
            _radar.SetMap(playerCharacter, mapNorthEast, mapWestSouth);
            _fullScreenMap.SetMap(playerCharacter, mapNorthEast, mapWestSouth);
        }

        /// <summary>Where a world position falls on the map, from (0, 0) at the south-west corner to (1, 1) at the north-east one.</summary>
        public static Vector2 ToMapPoint(Vector3 position, Vector3 mapNorthEast, Vector3 mapWestSouth)
        {
            return new Vector2(
                (position.x - mapWestSouth.x) / (mapNorthEast.x - mapWestSouth.x),
                (position.z - mapWestSouth.z) / (mapNorthEast.z - mapWestSouth.z));
        }
    }
}
