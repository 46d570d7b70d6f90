using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
	public class BotSpawnerPolygon : IBotSpawnerPolygon
	{
	}
}
