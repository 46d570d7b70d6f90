using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.RankCalculator.Implementations
{
    /// <summary>Ranks the local player by survival: one place behind everyone still alive, so the last one standing is first.</summary>
    public class RankCalculatorSurvival : IRankCalculator
    {
        private readonly ICharactersStorage _charactersStorage;

        public RankCalculatorSurvival(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public int CalculateRank()
        {
            var localPlayer = _charactersStorage.GetLocalCharacter();
            return 1 + _charactersStorage.GetCharacters().Count(character => character != localPlayer && character.Model.IsLive);
        }
    }
}
