using Zenject;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    public class InventoryOperationsPolygon
    {
        private DiContainer container;

        public InventoryOperationsPolygon(DiContainer container)
        {
            this.container = container;
        }
    }
}
