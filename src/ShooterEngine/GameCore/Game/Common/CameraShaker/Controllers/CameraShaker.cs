using ShooterEngine.GameCore.Game.Common.CameraShaker.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Controllers
{
	public class CameraShaker : ICameraShaker
	{
	}
}
