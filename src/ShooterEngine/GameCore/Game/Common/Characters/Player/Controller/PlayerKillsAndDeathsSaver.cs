using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
    public class PlayerKillsAndDeathsSaver : IPlayerKillsAndDeathsSaver
    {
        public void Build(object playerCharacter)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
