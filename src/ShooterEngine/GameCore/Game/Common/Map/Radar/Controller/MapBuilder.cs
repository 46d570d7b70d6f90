using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
    public class MapBuilder : IMapBuilder
    {
        public void Build(object playerCharacter, Vector3 mapNorthEast, Vector3 mapWestSouth)
        {
            throw new System.NotImplementedException();
        }
    }
}
