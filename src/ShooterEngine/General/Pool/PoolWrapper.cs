using ShooterEngine.General.Pool.Interfaces;

namespace ShooterEngine.General.Pool
{
	public class PoolWrapper : IPoolWrapper
	{
	}
}
