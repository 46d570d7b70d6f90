/*
 * The one event: the view hands drop item spawn points to the logic.
 */
namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums
{
	public enum ESpawnPointProviderDropItemLogicUnit
	{
		SetSpawnPoints
	}
}
