using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Controllers
{
    public class BotManagerUiController : IBotManagerUi
    {
        public void BinderInitialize(IBinder<EBotManagerUiLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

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
