using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    public class DisconnectEventBuilder : IDisconnectEventBuilder
    {
        public void Disconnect()
        {
            throw new System.NotImplementedException();
        }

        public void Build(ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.IPlayer playerCharacter)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
