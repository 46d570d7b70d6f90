using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Controllers
{
	public class BotManagerUiController : IBotManagerUi
	{
	}
}
