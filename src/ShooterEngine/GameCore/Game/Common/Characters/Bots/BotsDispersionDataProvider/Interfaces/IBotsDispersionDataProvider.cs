/*
 * Loads a dispersion table and returns a random dispersion value from it.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces
{
    public interface IBotsDispersionDataProvider
    {
        float GetRandomDispersion();
        void LoadData(string v);
    }
}
