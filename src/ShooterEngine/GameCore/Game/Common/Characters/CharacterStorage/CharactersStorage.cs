using System;
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage
{
    public class CharactersStorage : ICharactersStorage
    {
        public Action<object> OnAddCharacter { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public object CharactersCount { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void AddCharacter(Player.Controller.Player player)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public void GetCharacterById(int disconnectedPlayerId)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<object> GetCharacters()
        {
            throw new NotImplementedException();
        }

        public IPlayer GetLocalCharacter()
        {
            throw new NotImplementedException();
        }

        public IEnumerable<object> GetPlayers()
        {
            throw new NotImplementedException();
        }

        public void RemoveCharacter(Player.Controller.Player player)
        {
            throw new NotImplementedException();
        }
    }
}
