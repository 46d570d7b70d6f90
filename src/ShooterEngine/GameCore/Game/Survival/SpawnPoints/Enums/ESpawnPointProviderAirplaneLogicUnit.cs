/*
 * Binder key set of the airplane spawn-point provider; SetSpawnPoints is its only key.
 */
namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums
{
	public enum ESpawnPointProviderAirplaneLogicUnit
	{
		SetSpawnPoints
	}
}
