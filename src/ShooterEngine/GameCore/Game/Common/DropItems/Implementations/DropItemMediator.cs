using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    public class DropItemMediator : IDropItemMediator
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
