using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    /// <summary>No drop items exist in a match yet, so there is nothing to keep in step across clients.</summary>
    public class DropItemSyncManager : IDropItemSyncManager
    {
        public void Dispose()
        {
        }

        public void Initialize()
        {
        }
    }
}
