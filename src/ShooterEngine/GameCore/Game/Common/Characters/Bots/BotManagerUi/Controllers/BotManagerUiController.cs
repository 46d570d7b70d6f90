/*
 * Reacts to the view's button events by calling the bot manager, and sends the panel's visibility
 * once from the config. BinderInitialize must come before Initialization, which uses the binder
 * without a null check.
 */
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Controllers
{
    /// <summary>The bot debug panel, shown in debug builds only: one button adds a bot to the match, the other takes all bots out.</summary>
    public class BotManagerUiController : IBotManagerUi
    {
        private readonly IBotManager _botManager;
        private readonly IConfigsProvider<EConfigProperty> _configsProvider;
        private IBinder<EBotManagerUiLogicUnit> _binder;

        public BotManagerUiController(IBotManager botManager, IConfigsProvider<EConfigProperty> configsProvider)
        {
            _botManager = botManager;
            _configsProvider = configsProvider;
        }

        public void BinderInitialize(IBinder<EBotManagerUiLogicUnit> binder)
        {
            _binder = binder;
            // Each press adds one bot; the payload from the view is ignored.
            _binder.AddListenerObject(EBotManagerUiLogicUnit.AddBotButtonPressed, someObject => _botManager.CreateSpawnDetmatchBot(true));
            _binder.AddListenerObject(EBotManagerUiLogicUnit.RemoveAllBotsButtonPressed, someObject => _botManager.RemoveAllBots());
        }

        public void Dispose()
        {
            // Does nothing when no binder was set.
            _binder?.Dispose();
        }

        public void Initialization()
        {
            // The IsDebugBuild config value goes straight out as the SetVisible payload, so the
            // view shows the panel only when it is true.
            _binder.InvokeEvent(EBotManagerUiLogicUnit.SetVisible, _configsProvider.GetBooleanValue(EConfigProperty.IsDebugBuild));
        }
    }
}
