using Network.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    /// <summary>The match's network rule: a client whose ping stays too high is disconnected.</summary>
    public class GameNetworkRulesBuilder : INetworkDisconnectBuilder
    {
        private readonly INetworkDiconnectObserver _networkDiconnectObserver;

        public GameNetworkRulesBuilder(INetworkDiconnectObserver networkDiconnectObserver)
        {
            _networkDiconnectObserver = networkDiconnectObserver;
        }

        public void Build()
        {
            _networkDiconnectObserver.SetDisconnectByPingEnable(true);
        }
    }
}
