namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    public interface IInventory
    {
        void Dispose();
    }
}
