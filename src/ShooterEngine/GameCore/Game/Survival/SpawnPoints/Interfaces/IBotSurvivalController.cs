namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces
{
	public interface IBotSurvivalController
	{
	}
}
