using System;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces
{
    public interface ICharacterEvents
    {
        /// <summary>A character of the match died: the victim, the id of whoever killed it and the id of the weapon.</summary>
        event Action<ICharacter, int, int> OnCharacterDie;

        void Dispose();
        void Initialize();
    }
}
