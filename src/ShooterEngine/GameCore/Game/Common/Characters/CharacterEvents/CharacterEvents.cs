using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents
{
    public class CharacterEvents : ICharacterEvents
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize()
        {
            throw new System.NotImplementedException();
        }
    }
}
