/*
 * Full-screen map logic contract: updated each frame, bound to a view, given the player and the
 * map's north-east and south-west world corners, and disposable.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces
{
    public interface IFullScreenMap : IUpdatable, ILogic<EFullScreenMapLogicUnit>
    {
        void Dispose();
        void SetMap(IPlayer player, Vector3 mapNorthEast, Vector3 mapWestSouth);
    }
}
