/*
 * Checks that the kills and deaths saver adds only the local player's own kills and deaths to the
 * totals in PlayerPrefs, and that it stops after Dispose. Damage is dealt through real character
 * models, and character events report deaths from the shared character storage.
 */
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Controller;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class KillsAndDeathsTests
    {
        [Fact]
        public void OnlyThePlayersOwnKillsAndDeathsAreAddedToTheTotals()
        {
            // Clearing all prefs first means deaths start from 0 and kills from the 10 seeded
            // next.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("PlayerKills", 10);
            var characters = new CharactersStorage();
            var player = new FakePlayer { Id = 7 };
            characters.AddCharacter(player);
            var events = new CharacterEvents(characters);
            events.Initialize();
            var saver = new PlayerKillsAndDeathsSaver(events);
            saver.Build(player);
            var enemy = new FakeCharacter(Vector3.zero, 100) { Id = 9 };
            var other = new FakeCharacter(Vector3.zero, 100) { Id = 11 };
            characters.AddCharacter(enemy);
            characters.AddCharacter(other);

            // Each hit of 100 is lethal against 100 hp: the player's kill brings kills to 11, a
            // kill between two other characters changes nothing, and the player's own death makes
            // deaths 1.
            enemy.Model.TakeDamage(100, EHitType.Normal, EWeaponType.Melee, 0, player.Id);
            other.Model.TakeDamage(100, EHitType.Normal, EWeaponType.Melee, 0, enemy.Id);
            player.Model.TakeDamage(100, EHitType.Normal, EWeaponType.Melee, 0, enemy.Id);
            Assert.Equal(11, PlayerPrefs.GetInt("PlayerKills"));
            Assert.Equal(1, PlayerPrefs.GetInt("PlayerDeaths"));

            saver.Dispose();
            // Hp is restored so a second lethal hit is possible; after Dispose that death is not
            // saved and deaths stay 1.
            player.Model.SetHp(100);
            player.Model.TakeDamage(100, EHitType.Normal, EWeaponType.Melee, 0, enemy.Id);
            Assert.Equal(1, PlayerPrefs.GetInt("PlayerDeaths"));
        }
    }
}
