namespace ShooterEngine.GameCore.Game.Common.Characters.Interfaces
{
    public interface ICharacter
    {
    }
}
