/*
 * Declares a one-call switch for binding character events.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces
{
	public interface ICharacterEventsBinder
	{
		void Bind();
	}
}
