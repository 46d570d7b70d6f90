using ShooterEngine.General.ScreenFade.Interfaces;

namespace ShooterEngine.General.ScreenFade.Controllers
{
	public class ScreenFadeController : IScreenFadeController
	{
	}
}
