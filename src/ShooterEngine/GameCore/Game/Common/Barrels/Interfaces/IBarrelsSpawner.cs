/*
 * Takes a count of barrels to create and spawn in one call.
 */
namespace ShooterEngine.GameCore.Game.Common.Barrels.Interfaces
{
    public interface IBarrelsSpawner
    {
        void CreateAndSpawnBarrels(int count);
    }
}
