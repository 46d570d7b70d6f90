using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Implementations
{
    /// <summary>
    /// Counts the characters still alive in a survival match, out of those that started it. The
    /// count is read from the character storage when asked, so a death is counted at once.
    /// </summary>
    public class AliveCounterBehavior : IAliveCounterBehavior
    {
        private readonly ICharactersStorage _charactersStorage;

        public AliveCounterBehavior(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public int MaxCharactersCount { get; private set; }

        public int CurrentAlive => _charactersStorage.GetCharacters().Count(character => character.Model.IsLive);

        public void Initialize()
        {
            MaxCharactersCount = 0;
        }

        public void SetMaxCharactersCount(int charactersCount)
        {
            MaxCharactersCount = charactersCount;
        }

        /// <summary>Nothing to advance per frame: the count is always read live.</summary>
        public void CustomUpdate(float deltaTime)
        {
        }
    }
}
