namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    public interface IAmmo
    {
        IAmmoData Data { get; }
    }
}
