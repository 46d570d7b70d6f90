/*
 * Contract for starting and stopping the syncing of drop items.
 */
namespace ShooterEngine.GameCore.Game.Common.DropItems.Interfaces
{
    public interface IDropItemSyncManager
    {
        void Dispose();
        void Initialize();
    }
}
