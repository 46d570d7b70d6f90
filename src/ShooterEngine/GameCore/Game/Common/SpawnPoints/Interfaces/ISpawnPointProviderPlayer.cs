namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderPlayer
    {
        object GetRandomFreeSpawnPoint(float timeAnimationLevelOne);
    }
}
