/*
 * One ammo item: its bullet kind and the quantity reached through Data.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    public interface IAmmo
    {
        string BulletName { get; }
        IAmmoData Data { get; }
    }
}
