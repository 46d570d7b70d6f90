using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
	public class SpawnPointProviderWalkingCameraController : ISpawnPointProviderWalkingCamera
	{
	}
}
