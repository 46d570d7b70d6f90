using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations
{
	public class SpawnPointProviderBarrelsController : ISpawnPointProviderBarrels
	{
	}
}
