namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces
{
    public interface IAidKitsDataProvider
    {
        void LoadData(string v);
    }
}
