using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Controller
{
	public class KillCameraController : IKillCameraController
	{
	}
}
