namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces
{
    public interface ICharactersStorage
    {
    }
}
