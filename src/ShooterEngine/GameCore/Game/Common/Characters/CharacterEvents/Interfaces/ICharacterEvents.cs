using System;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces
{
    public interface ICharacterEvents
    {
        /// <summary>A character of the match died: the victim and the id of whoever killed it.</summary>
        event Action<ICharacter, int> OnCharacterDie;

        void Dispose();
        void Initialize();
    }
}
