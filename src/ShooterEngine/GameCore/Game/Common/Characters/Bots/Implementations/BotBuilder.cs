using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
	public class BotBuilder : IBotBuilder
	{
	}
}
