/*
 * Declares the shared roster that bot code and character events query for characters.
 */
using System;
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces
{
    /// <summary>Every character of the match, players and bots, by network id.</summary>
    public interface ICharactersStorage
    {
        /// <summary>
        /// Character events use this to subscribe to characters that join after they have started.
        /// </summary>
        event Action<ICharacter> OnAddCharacter;
        int CharactersCount { get; }

        void AddCharacter(ICharacter character);
        void Dispose();
        ICharacter GetCharacterById(int id);
        IEnumerable<ICharacter> GetCharacters();
        ICharacter GetLocalCharacter();
        IEnumerable<IPlayer> GetPlayers();
        void RemoveCharacter(ICharacter character);
    }
}
