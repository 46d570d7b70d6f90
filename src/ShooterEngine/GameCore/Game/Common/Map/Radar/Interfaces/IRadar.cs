/*
 * Radar logic contract: updated each frame, bound to a view, given the player and map corners
 * through SetMap, shown through Show, and disposable.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces
{
    public interface IRadar : IUpdatable, ILogic<ERadarLogicUnit>
    {
        void Dispose();
        void SetMap(IPlayer player, Vector3 mapNorthEast, Vector3 mapWestSouth);
        void Show();
    }
}
