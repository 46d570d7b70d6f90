/*
 * Declares creating a fresh bot object with the given nickname.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
	public interface IBotFactory
	{
		IBot CreateBot(string nickname);
	}
}
