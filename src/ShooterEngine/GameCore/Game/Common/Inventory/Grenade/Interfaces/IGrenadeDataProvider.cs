/*
 * Grenade carry limits by name, a random key and loading from an asset.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces
{
    public interface IGrenadeDataProvider
    {
        int GetMaxCount(string name);
        string GetRandomKey();
        void LoadData(string v);
    }
}
