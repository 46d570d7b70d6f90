using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    public class BotBuilder : IBotBuilder
    {
        public void BuildPolygonBot(IBot bot, string botsSkinName)
        {
            throw new System.NotImplementedException();
        }
    }
}
