using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    public class BotNamesProvider : IBotNamesProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
