namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces
{
    public interface IBotsDispersionDataProvider
    {
        void LoadData(string v);
    }
}
