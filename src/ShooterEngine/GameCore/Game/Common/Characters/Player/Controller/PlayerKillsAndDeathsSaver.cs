/*
 * Build stores the player and subscribes to the shared character death event; each death then adds
 * one to a PlayerPrefs counter. Dispose unsubscribes and forgets the player. A second Build before
 * Dispose would add a second subscription, so each Build should be paired with one Dispose.
 */
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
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

        private readonly ICharacterEvents _characterEvents;
        private IPlayer _player;

        public PlayerKillsAndDeathsSaver(ICharacterEvents characterEvents)
        {
            _characterEvents = characterEvents;
        }

        public void Build(object playerCharacter)
        {
            // The argument must be an IPlayer; anything else makes the cast throw.
            _player = (IPlayer)playerCharacter;
            _characterEvents.OnCharacterDie += OnCharacterDie;
        }

        private void OnCharacterDie(ICharacter character, int killerId, int weaponId)
        {
            if (_player == null)
                return;

            // The player's own death counts as a death even if they are also the killer, since the
            // else branch then never runs; a missing key reads as 0, so the first death stores 1.
            if (character == _player)
                PlayerPrefs.SetInt(DeathsPrefsKey, PlayerPrefs.GetInt(DeathsPrefsKey) + 1);
            else if (killerId == _player.Id)
                PlayerPrefs.SetInt(KillsPrefsKey, PlayerPrefs.GetInt(KillsPrefsKey) + 1);
        }

        public void Dispose()
        {
            _characterEvents.OnCharacterDie -= OnCharacterDie;
            _player = null;
        }
    }
}
