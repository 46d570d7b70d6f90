namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces
{
    public interface IInventoryWindow
    {
        void Dispose();
        void Initialize(object inventory);
        void SetInventoryButtonState(bool v);
    }
}
