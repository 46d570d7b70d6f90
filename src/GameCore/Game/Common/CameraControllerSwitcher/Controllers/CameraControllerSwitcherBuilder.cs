using Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders;

namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers
{
	public class CameraControllerSwitcherBuilder : ICameraControllerSwitcherBuilder
	{
	}
}
