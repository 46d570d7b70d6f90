using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    public class BotDeathmatchController : IBotDeathmatchController
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialization()
        {
            throw new System.NotImplementedException();
        }
    }
}
