/*
 * Contract for a spawn point providers container with one Initialize step.
 */
namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Containers.Interfaces
{
    public interface ISpawnPointProvidersContainer
    {
        void Initialize();
    }
}
