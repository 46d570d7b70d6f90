namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces
{
	public interface IDeathAreaDataProvider
	{
	}
}
