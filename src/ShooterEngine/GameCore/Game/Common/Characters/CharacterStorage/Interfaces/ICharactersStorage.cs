using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces
{
    public interface ICharactersStorage
    {
        System.Action<object> OnAddCharacter { get; set; }
        object CharactersCount { get; set; }

        void AddCharacter(Player.Controller.Player player);
        void Dispose();
        void GetCharacterById(int disconnectedPlayerId);
        IEnumerable<object> GetCharacters();
        IPlayer GetLocalCharacter();
        IEnumerable<object> GetPlayers();
        void RemoveCharacter(Player.Controller.Player player);
    }
}
