namespace ShooterEngine.GameCore.Game.Common.DropItems.Interfaces
{
    public interface IDropItemMediator
    {
        void Dispose();
    }
}
