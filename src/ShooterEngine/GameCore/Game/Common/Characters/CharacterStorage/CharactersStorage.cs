/*
 * Holds the match's characters in a list and answers lookups over it by id, locality and player
 * type. Additions are announced through OnAddCharacter; removals raise no event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage
{
    public class CharactersStorage : ICharactersStorage
    {
        private readonly List<ICharacter> _characters = new List<ICharacter>();

        public event Action<ICharacter> OnAddCharacter;

        public int CharactersCount => _characters.Count;

        /// <summary>
        /// No duplicate check: adding the same character twice stores it twice and raises the event
        /// twice.
        /// </summary>
        public void AddCharacter(ICharacter character)
        {
            _characters.Add(character);
            OnAddCharacter?.Invoke(character);
        }

        public void RemoveCharacter(ICharacter character)
        {
            _characters.Remove(character);
        }

        public ICharacter GetCharacterById(int id)
        {
            return _characters.FirstOrDefault(character => character.Id == id);
        }

        public IEnumerable<ICharacter> GetCharacters()
        {
            // Returns an array copy, so callers may add or remove characters while looping over
            // the result.
            return _characters.ToArray();
        }

        public ICharacter GetLocalCharacter()
        {
            // Bots are excluded, so only a non-bot local character is returned, or null when there
            // is none.
            return _characters.FirstOrDefault(character => character.IsLocal && !character.IsBot);
        }

        public IEnumerable<IPlayer> GetPlayers()
        {
            return _characters.OfType<IPlayer>().ToArray();
        }

        public void Dispose()
        {
            _characters.Clear();
            OnAddCharacter = null;
        }
    }
}
