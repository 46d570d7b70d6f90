using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces
{
    public interface IMapBuilder
    {
        void Build(object playerCharacter, Vector3 mapNorthEast, Vector3 mapWestSouth);
    }
}
