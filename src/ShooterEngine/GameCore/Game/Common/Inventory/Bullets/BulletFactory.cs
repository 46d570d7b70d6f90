using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Bullets
{
	public class BulletFactory : IBulletFactory
	{
	}
}
