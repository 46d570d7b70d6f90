using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;

namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers
{
	public class CameraControllerSwitcher : ICameraControllerSwitcher
	{
	}
}
