using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.RankCalculator.Implementations
{
    /// <summary>Ranks the local player by kills: first, unless some character has more; characters with as many kills share the place.</summary>
    public class RankCalculatorDeathmatch : IRankCalculator
    {
        private readonly ICharactersStorage _charactersStorage;

        public RankCalculatorDeathmatch(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        public int CalculateRank()
        {
            var localKills = _charactersStorage.GetLocalCharacter().StatisticContainer.Kills;
            return 1 + _charactersStorage.GetCharacters().Count(character => character.StatisticContainer.Kills > localKills);
        }
    }
}
