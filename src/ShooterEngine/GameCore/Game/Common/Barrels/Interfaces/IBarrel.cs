/*
 * A barrel in the scene with a movable position and hit points.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Interfaces
{
    public interface IBarrel
    {
        Vector3 Position { get; }
        int Hp { get; }

        void SetPosition(Vector3 position);
    }
}
