using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    public class BotManager : IBotManager
    {
        public void CreateSpawnDetmatchBot(bool v)
        {
            throw new System.NotImplementedException();
        }

        public void RemoveAllBots()
        {
            throw new System.NotImplementedException();
        }
    }
}
