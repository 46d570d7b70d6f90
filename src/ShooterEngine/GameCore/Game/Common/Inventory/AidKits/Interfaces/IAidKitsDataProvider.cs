/*
 * Aid kit values by kit name, a random key and loading from an asset.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces
{
    public interface IAidKitsDataProvider
    {
        int GetHeal(string name);
        int GetMaxCount(string name);
        string GetRandomKey();
        void LoadData(string v);
    }
}
