/*
 * Binder key whose payload replaces the landing-area provider's spawn-point array.
 */
namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums
{
	public enum ESpawnPointProviderLandingAreaLogicUnit
	{
		SetSpawnPoints
	}
}
