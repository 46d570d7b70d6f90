namespace ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces
{
	public interface IBulletFactory
	{
	}
}
