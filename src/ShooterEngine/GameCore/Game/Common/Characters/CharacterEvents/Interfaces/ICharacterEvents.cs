namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces
{
    public interface ICharacterEvents
    {
        void Dispose();
        void Initialize();
    }
}
