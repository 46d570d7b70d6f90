using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Controllers
{
    /// <summary>Holds the binder to the bot debug panel; the panel has no logic units yet, so there is nothing to set up.</summary>
    public class BotManagerUiController : IBotManagerUi
    {
        private IBinder<EBotManagerUiLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBotManagerUiLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }

        public void Initialization()
        {
        }
    }
}
