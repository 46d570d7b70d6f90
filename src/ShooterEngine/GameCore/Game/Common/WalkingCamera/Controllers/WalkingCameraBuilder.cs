using Network.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
	public class WalkingCameraBuilder : IWalkingCameraBuilder
	{
	}
}
