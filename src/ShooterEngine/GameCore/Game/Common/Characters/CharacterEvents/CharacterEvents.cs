using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents
{
	public class CharacterEvents : ICharacterEvents
	{
	}
}
