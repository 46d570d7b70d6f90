/*
 * Links character deaths to the kill feed. BindEvents subscribes to the death event and Dispose
 * removes that subscription. On each death, the killer id is looked up in the characters storage
 * and passed with the victim and the weapon id to ShowKill.
 */
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    /// <summary>Passes each death of the match to the game events feed, with its killer and weapon.</summary>
    public class GameEventsBinder : IGameEventsBinder
    {
        private readonly ICharacterEvents _characterEvents;
        private readonly ICharactersStorage _charactersStorage;
        private readonly IGameEventsInfoController _gameEventsInfo;

        public GameEventsBinder(ICharacterEvents characterEvents, ICharactersStorage charactersStorage, IGameEventsInfoController gameEventsInfo)
        {
            _characterEvents = characterEvents;
            _charactersStorage = charactersStorage;
            _gameEventsInfo = gameEventsInfo;
        }

        public void BindEvents()
        {
            // Calling BindEvents twice without Dispose subscribes twice, so every kill would show
            // two lines.
            _characterEvents.OnCharacterDie += OnCharacterDie;
        }

        private void OnCharacterDie(ICharacter character, int killerId, int weaponId)
        {
            // If the lookup gives null, ShowKill still adds a line that names only the victim.
            _gameEventsInfo.ShowKill(_charactersStorage.GetCharacterById(killerId), character, weaponId);
        }

        public void Dispose()
        {
            _characterEvents.OnCharacterDie -= OnCharacterDie;
        }
    }
}
