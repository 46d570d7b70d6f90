/*
 * Subscribes to the death event of every character in the storage, both those present at
 * Initialize and those added later, and turns each death into a kill credit plus one
 * OnCharacterDie notification. The _watched list is the guard that keeps a character from being
 * subscribed twice.
 */
using System;
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents
{
    /// <summary>Watches every character of the match: each time one dies, the killer is credited with a kill and the death is told to the listeners.</summary>
    public class CharacterEvents : ICharacterEvents
    {
        public event Action<ICharacter, int, int> OnCharacterDie;

        private readonly ICharactersStorage _charactersStorage;
        private readonly List<ICharacter> _watched = new List<ICharacter>();

        public CharacterEvents(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public void Initialize()
        {
            foreach (var character in _charactersStorage.GetCharacters())
                Watch(character);
            _charactersStorage.OnAddCharacter += Watch;
        }

        private void Watch(ICharacter character)
        {
            // Without this check a character re-added to the storage would get a second OnDie
            // handler, and each of its deaths would be counted twice.
            if (_watched.Contains(character))
                return;

            _watched.Add(character);
            character.Model.OnDie += (hitType, weaponType, killerId, weaponId, assists) => CharacterDied(character, killerId, weaponId);
        }

        private void CharacterDied(ICharacter character, int killerId, int weaponId)
        {
            var killer = _charactersStorage.GetCharacterById(killerId);
            // No kill is credited when the killer id matches no stored character or when the
            // character killed itself, yet listeners are still told of the death.
            if (killer != null && killer != character)
                killer.StatisticContainer.AddKill();

            OnCharacterDie?.Invoke(character, killerId, weaponId);
        }

        public void Dispose()
        {
            _charactersStorage.OnAddCharacter -= Watch;
            _watched.Clear();
            OnCharacterDie = null;
        }
    }
}
