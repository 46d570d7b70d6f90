using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents
{
    /// <summary>Watches every character of the match and credits a kill to the killer's statistics each time one dies.</summary>
    public class CharacterEvents : ICharacterEvents
    {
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
            if (_watched.Contains(character))
                return;

            _watched.Add(character);
            character.Model.OnDie += (hitType, weaponType, killerId, weaponId, assists) => OnCharacterDie(character, killerId);
        }

        private void OnCharacterDie(ICharacter character, int killerId)
        {
            var killer = _charactersStorage.GetCharacterById(killerId);
            if (killer == null || killer == character)
                return;

            var statistic = (killer as IPlayer)?.StatisticContainer ?? (killer as IBot)?.StatisticContainer;
            statistic?.AddKill();
        }

        public void Dispose()
        {
            _charactersStorage.OnAddCharacter -= Watch;
            _watched.Clear();
        }
    }
}
