using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using Zenject;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    /// <summary>The polygon's inventory actions for the local player: the action button opens the inventory window.</summary>
    public class InventoryOperationsPolygon : IInventoryOperationsPolygon
    {
        private readonly DiContainer _container;
        private IPlayer _localPlayer;

        public InventoryOperationsPolygon(DiContainer container)
        {
            _container = container;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
        }

        public void OpenAndCollectDropItems()
        {
            _container.Resolve<IInventoryWindow>().Initialize(_localPlayer.Inventory);
        }

        public void CustomUpdate(float deltaTime)
        {
        }

        public void Dispose()
        {
            _localPlayer = null;
        }
    }
}
