using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Controllers
{
    public class BotManagerUiController : IBotManagerUi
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
