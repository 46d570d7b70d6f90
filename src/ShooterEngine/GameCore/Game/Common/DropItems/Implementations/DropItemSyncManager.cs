using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    public class DropItemSyncManager : IDropItemSyncManager
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize()
        {
            throw new System.NotImplementedException();
        }
    }
}
