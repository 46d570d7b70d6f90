namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces
{
	public interface ISpawnPointProviderDropItem
	{
	}
}
