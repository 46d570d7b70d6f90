namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    public interface IAmmoDataProvider
    {
        int GetStartQuantity(string bulletName);
        void LoadData(string assetPath);
    }
}
