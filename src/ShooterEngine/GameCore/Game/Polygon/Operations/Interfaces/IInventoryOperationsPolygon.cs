/*
 * The local player's inventory actions on the range: call Initialize first, then CustomUpdate on
 * each tick, and OpenAndCollectDropItems when needed.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces
{
    public interface IInventoryOperationsPolygon
    {
        void OpenAndCollectDropItems();

        void CustomUpdate(float deltaTime);
        void Dispose();
        void Initialize(IPlayer localPlayer);
    }
}
