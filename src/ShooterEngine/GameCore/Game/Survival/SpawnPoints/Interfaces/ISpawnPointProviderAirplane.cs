namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderAirplane
    {
        object GetFarAirplaneSpawnPoint(object position);
        object GetRandomAirplaneSpawnPoint();
    }
}
