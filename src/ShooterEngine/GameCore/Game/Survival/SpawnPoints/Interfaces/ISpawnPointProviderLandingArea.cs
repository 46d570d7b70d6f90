namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderLandingArea
    {
        object GetRandomFreeSpawnPoint(float timeAnimationLevelThree);
    }
}
