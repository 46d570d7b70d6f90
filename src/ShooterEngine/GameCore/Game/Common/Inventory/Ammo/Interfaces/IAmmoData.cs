namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    /// <summary>How many bullets of one kind an ammo item holds.</summary>
    public interface IAmmoData
    {
        int Quantity { get; }
        void ChangeQuantity(int delta);
    }
}
