/*
 * Hands a player and the map's north-east and south-west world corners to the map displays.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces
{
    public interface IMapBuilder
    {
        void Build(IPlayer playerCharacter, Vector3 mapNorthEast, Vector3 mapWestSouth);
    }
}
