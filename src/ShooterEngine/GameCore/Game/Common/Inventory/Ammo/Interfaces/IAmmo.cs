namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    public interface IAmmo
    {
        object Data { get; set; }
    }
}
