/*
 * Logic for the bot debug panel, with calls to initialize it and to dispose it.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces
{
    public interface IBotManagerUi : ILogic<EBotManagerUiLogicUnit>
    {
        void Dispose();
        void Initialization();
    }
}
