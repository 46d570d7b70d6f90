using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
    /// <summary>Adds the local player's kills and deaths in a match to the totals kept in PlayerPrefs.</summary>
    public class PlayerKillsAndDeathsSaver : IPlayerKillsAndDeathsSaver
    {
        private const string KillsPrefsKey = "PlayerKills";
        private const string DeathsPrefsKey = "PlayerDeaths";

        private readonly ICharactersStorage _charactersStorage;
        private readonly List<ICharacter> _watched = new List<ICharacter>();
        private IPlayer _player;

        public PlayerKillsAndDeathsSaver(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public void Build(object playerCharacter)
        {
            _player = (IPlayer)playerCharacter;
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
            if (_player == null)
                return;

            if (character == _player)
                PlayerPrefs.SetInt(DeathsPrefsKey, PlayerPrefs.GetInt(DeathsPrefsKey) + 1);
            else if (killerId == _player.Id)
                PlayerPrefs.SetInt(KillsPrefsKey, PlayerPrefs.GetInt(KillsPrefsKey) + 1);
        }

        public void Dispose()
        {
            _charactersStorage.OnAddCharacter -= Watch;
            _player = null;
        }
    }
}
