namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotNamesProvider
    {
        void LoadData(string v);
    }
}
