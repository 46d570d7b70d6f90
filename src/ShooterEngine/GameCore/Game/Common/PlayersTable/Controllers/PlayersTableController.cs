/*
 * Initialize subscribes to the storage's character-added event and to the character-death event,
 * and sends a first table at once. Each of those events rebuilds every row from the storage and
 * sends the whole array to the view, replacing the previous rows. Dispose unsubscribes both
 * handlers before disposing of the binder. BinderInitialize must run before Initialize, since
 * Refresh sends through the binder.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Controllers
{
    /// <summary>Lists every character of the match with its kills, most kills first, and redraws the list whenever someone joins or dies.</summary>
    public class PlayersTableController : IPlayersTableController
    {
        private readonly ICharactersStorage _charactersStorage;
        private readonly ICharacterEvents _characterEvents;
        private IBinder<EPlayersTableLogicUnit> _binder;

        public PlayersTableController(ICharactersStorage charactersStorage, ICharacterEvents characterEvents)
        {
            _charactersStorage = charactersStorage;
            _characterEvents = characterEvents;
        }

        public void BinderInitialize(IBinder<EPlayersTableLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize()
        {
            _charactersStorage.OnAddCharacter += OnAddCharacter;
            _characterEvents.OnCharacterDie += OnCharacterDie;
            Refresh();
        }

        /// <summary>
        /// Both handlers ignore their arguments, because the table is always rebuilt in full.
        /// </summary>
        private void OnAddCharacter(ICharacter character) => Refresh();

        private void OnCharacterDie(ICharacter character, int killerId, int weaponId) => Refresh();

        /// <summary>Each row is a nickname and a kill count; characters with equal kills keep the order they joined in.</summary>
        private void Refresh()
        {
            // Example: kills A 2, B 5, C 2 in storage order give rows B 5, A 2, C 2, since
            // OrderByDescending is a stable sort; an empty storage sends an empty array.
            var rows = _charactersStorage.GetCharacters()
                .OrderByDescending(character => character.StatisticContainer.Kills)
                .Select(character => new KeyValuePair<string, int>(character.Nickname, character.StatisticContainer.Kills))
                .ToArray();
            _binder.InvokeEvent(EPlayersTableLogicUnit.SetRows, rows);
        }

        public void Dispose()
        {
            // Unsubscribing with the same method groups that Initialize added removes those
            // handlers, so a disposed table stops refreshing.
            _charactersStorage.OnAddCharacter -= OnAddCharacter;
            _characterEvents.OnCharacterDie -= OnCharacterDie;
            _binder?.Dispose();
        }
    }
}
