/*
 * ConnectToBestServer stores the regions and the callback and makes the first attempt.
 * CustomUpdate, which the caller must drive each frame, does everything after that. Without
 * updates there are no retries and no callback. While no callback is pending, CustomUpdate does
 * nothing.
 */
using System;
using Engine.Extensions.Unity.Interfaces;
using Network.Interfaces;
using ShooterEngine.General.AutoConnector.Interfaces;

namespace ShooterEngine.General.AutoConnector.Controllers
{
    /// <summary>Connects to the best of the given cloud regions, asking again every few seconds while not connected, and, once connected, runs the callback one time.</summary>
    public class AutoConnector : IAutoConnector, IUpdatable
    {
        private const float RetryInterval = 3f;

        private readonly INetworkConnector _networkConnector;
        private CloudRegionCode[] _cloudRegionCodes;
        private Action _onConnected;
        /// <summary>
        /// Time since the last attempt. ConnectToBestServer does not reset it, so after a new call
        /// the first retry can come sooner than RetryInterval.
        /// </summary>
        private float _sinceLastTry;

        public AutoConnector(INetworkConnector networkConnector)
        {
            _networkConnector = networkConnector;
        }

        public void ConnectToBestServer(CloudRegionCode[] cloudRegionCodes, Action onConnected)
        {
            _cloudRegionCodes = cloudRegionCodes;
            _onConnected = onConnected;
            _networkConnector.ConnectToBestServer(cloudRegionCodes);
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_onConnected == null)
                return;

            if (!_networkConnector.IsConnected)
            {
                _sinceLastTry += deltaTime;
                // Deltas of 1, 1 and 1.5 add up to 3.5, so the third update retries. The timer
                // then restarts at 0, and the 0.5 overshoot is dropped.
                if (_sinceLastTry < RetryInterval)
                    return;
                _sinceLastTry = 0;
                _networkConnector.ConnectToBestServer(_cloudRegionCodes);
                return;
            }

            // The callback is cleared before it runs, so it fires only once. If it calls
            // ConnectToBestServer, the new callback it installs is kept.
            var onConnected = _onConnected;
            _onConnected = null;
            onConnected();
        }
    }
}
