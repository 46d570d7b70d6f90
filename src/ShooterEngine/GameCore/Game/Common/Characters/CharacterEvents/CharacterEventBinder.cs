/*
 * Only records that Bind was called; IsBound stays true afterwards since nothing here resets it.
 */
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents
{
	public class CharacterEventBinder : ICharacterEventsBinder
	{
		public bool IsBound { get; private set; }

		public void Bind()
		{
			IsBound = true;
		}
	}
}
