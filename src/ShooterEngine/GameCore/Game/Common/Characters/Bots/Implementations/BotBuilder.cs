using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>Dresses a new bot in a skin and gives its avatar the same controllers a player's has.</summary>
    public class BotBuilder : IBotBuilder
    {
        private readonly IBotViewsFactory _botViewsFactory;

        public BotBuilder(IBotViewsFactory botViewsFactory)
        {
            _botViewsFactory = botViewsFactory;
        }

        public void BuildPolygonBot(IBot bot, string botsSkinName)
        {
            var view = _botViewsFactory.CreateView(botsSkinName);
            view.name = $"Bot_{bot.Nickname}";
            bot.SetView(view);

            AvatarsContainerBuilder.Fill(bot.AvatarsContainer, bot, view);
            bot.AvatarHittingController.Initialize();
        }
    }
}
