using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Implementations
{
    public class BotsDispersionDataProvider : IBotsDispersionDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
