using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Interfaces
{
    public interface IBarrel
    {
        void SetPosition(Vector3 position);
    }
}
