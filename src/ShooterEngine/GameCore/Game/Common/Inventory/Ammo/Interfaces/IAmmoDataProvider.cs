/*
 * Start quantities per bullet name, a random name and loading from an asset.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    public interface IAmmoDataProvider
    {
        string GetRandomBulletName();
        int GetStartQuantity(string bulletName);
        void LoadData(string assetPath);
    }
}
