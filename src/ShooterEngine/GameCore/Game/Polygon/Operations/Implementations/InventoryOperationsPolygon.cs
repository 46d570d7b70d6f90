namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
	public class InventoryOperationsPolygon
	{
	}
}
