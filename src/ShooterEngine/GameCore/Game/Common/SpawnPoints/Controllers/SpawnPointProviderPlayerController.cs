using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers
{
	public class SpawnPointProviderPlayerController : ISpawnPointProviderPlayer
	{
	}
}
