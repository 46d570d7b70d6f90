using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    public class DisconnectEventBuilder : IDisconnectEventBuilder
    {
        public object Disconnect { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }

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
