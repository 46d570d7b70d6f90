/*
 * Declares placing a bot into the match at a spawn point.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
	public interface IBotSpawner
	{
		void SpawnBot(IBot bot);
	}
}
