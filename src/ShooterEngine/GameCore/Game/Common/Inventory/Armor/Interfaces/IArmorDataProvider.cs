namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces
{
    public interface IArmorDataProvider
    {
        void LoadData(string v);
    }
}
