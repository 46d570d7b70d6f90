using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers
{
	public class SpawnPointProviderPolygonController : ISpawnPointProviderPolygon
	{
	}
}
