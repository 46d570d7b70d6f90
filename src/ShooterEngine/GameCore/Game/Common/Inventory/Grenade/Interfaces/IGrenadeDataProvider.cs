namespace ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces
{
    public interface IGrenadeDataProvider
    {
        void LoadData(string v);
    }
}
