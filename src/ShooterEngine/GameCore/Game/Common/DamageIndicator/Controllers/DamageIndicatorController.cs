namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
	public class DamageIndicatorController : IDamageIndicator
	{
	}
}
