using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using Zenject;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    /// <summary>The polygon's inventory actions for the local player: the action button shows while a drop item is in reach, and takes what it holds and opens the inventory window.</summary>
    public class InventoryOperationsPolygon : IInventoryOperationsPolygon
    {
        private readonly DiContainer _container;
        private IPlayer _localPlayer;
        private IDropItemMediator _dropItemMediator;

        public InventoryOperationsPolygon(DiContainer container)
        {
            _container = container;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
            _dropItemMediator = _container.Resolve<IDropItemMediator>();
        }

        public void OpenAndCollectDropItems()
        {
            _dropItemMediator.CollectDropItemInReach(_localPlayer);
            _container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.InventoryWindow);
        }

        public void CustomUpdate(float deltaTime)
        {
            _dropItemMediator.UpdateActionButton(_localPlayer);
        }

        public void Dispose()
        {
            _localPlayer = null;
        }
    }
}
