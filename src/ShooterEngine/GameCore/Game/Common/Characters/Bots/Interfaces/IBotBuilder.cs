/*
 * Declares building a bot's avatar from a given skin name.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotBuilder
    {
        void BuildPolygonBot(IBot bot, string botsSkinName);
    }
}
