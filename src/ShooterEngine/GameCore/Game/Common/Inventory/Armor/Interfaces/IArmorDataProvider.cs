/*
 * Armor table access: a random key and loading from an asset.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces
{
    public interface IArmorDataProvider
    {
        string GetRandomKey();
        void LoadData(string v);
    }
}
