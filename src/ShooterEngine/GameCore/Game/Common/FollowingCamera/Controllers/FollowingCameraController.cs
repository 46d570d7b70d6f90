using ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Controllers
{
	public class FollowingCameraController : IFollowingCamera
	{
	}
}
