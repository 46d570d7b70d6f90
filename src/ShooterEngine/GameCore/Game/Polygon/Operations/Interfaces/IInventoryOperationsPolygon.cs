namespace ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces
{
    public interface IInventoryOperationsPolygon
    {
    }
}
