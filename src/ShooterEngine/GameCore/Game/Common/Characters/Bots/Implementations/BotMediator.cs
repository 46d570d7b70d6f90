using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    public class BotMediator : IBotMediator
    {
        public void AddBot(IBot bot)
        {
            throw new System.NotImplementedException();
        }
    }
}
