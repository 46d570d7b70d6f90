using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    /// <summary>No drop items exist in a match yet, so there is nothing to release.</summary>
    public class DropItemMediator : IDropItemMediator
    {
        public void Dispose()
        {
        }
    }
}
