using System;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces
{
    public interface IInventoryOperationsPolygon
    {
        Action OpenAndCollectDropItems { get; set; }

        void CustomUpdate(float deltaTime);
        void Dispose();
        void Initialize(IPlayer localPlayer);
    }
}
