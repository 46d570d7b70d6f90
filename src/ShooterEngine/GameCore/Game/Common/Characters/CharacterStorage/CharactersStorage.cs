using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage
{
	public class CharactersStorage : ICharactersStorage
	{
	}
}
