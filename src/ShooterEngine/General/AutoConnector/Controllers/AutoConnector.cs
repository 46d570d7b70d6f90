using System;
using Engine.Extensions.Unity.Interfaces;
using Network.Interfaces;
using ShooterEngine.General.AutoConnector.Interfaces;

namespace ShooterEngine.General.AutoConnector.Controllers
{
    /// <summary>Connects to the best of the given cloud regions and, once connected, runs the callback one time.</summary>
    public class AutoConnector : IAutoConnector, IUpdatable
    {
        private readonly INetworkConnector _networkConnector;
        private Action _onConnected;

        public AutoConnector(INetworkConnector networkConnector)
        {
            _networkConnector = networkConnector;
        }

        public void ConnectToBestServer(CloudRegionCode[] cloudRegionCodes, Action onConnected)
        {
            _onConnected = onConnected;
            _networkConnector.ConnectToBestServer(cloudRegionCodes);
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_onConnected == null || !_networkConnector.IsConnected)
                return;

            var onConnected = _onConnected;
            _onConnected = null;
            onConnected();
        }
    }
}
