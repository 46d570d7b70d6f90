namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderPolygon
    {
    }
}
