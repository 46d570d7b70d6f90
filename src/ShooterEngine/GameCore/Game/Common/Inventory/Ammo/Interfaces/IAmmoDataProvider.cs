namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces
{
    public interface IAmmoDataProvider
    {
        void LoadData(string v);
    }
}
