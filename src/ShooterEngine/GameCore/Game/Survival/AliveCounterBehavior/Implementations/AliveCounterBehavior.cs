using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Implementations
{
	public class AliveCounterBehavior : IAliveCounterBehavior
	{
	}
}
