using Network.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    public class GameNetworkRulesBuilder : INetworkDisconnectBuilder
    {
        public void Build()
        {
            throw new System.NotImplementedException();
        }
    }
}
