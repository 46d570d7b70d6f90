using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers
{
	public class DeathAreaController : IDeathAreaController
	{
	}
}
