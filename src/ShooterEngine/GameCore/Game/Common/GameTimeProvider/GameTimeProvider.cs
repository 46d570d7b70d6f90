/*
 * Provides a game clock that follows server time. After Initialize, CustomUpdate polls each frame
 * until the network time is positive. It then stores that server time and the client time, stops
 * polling and marks the clock initialized. On each resume from a pause, the drift between elapsed
 * server time and elapsed client time becomes the offset that GameTime adds to Time.time.
 */
using Engine.Extensions.Unity.Interfaces;
using System;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using UnityEngine;
using Network.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameTimeProvider
{
    public class GameTimeProvider :  IGameTimeProvider, IApplicationPauseListener, IUpdatable, IDisposable
    {
        /// <summary>
        /// Reads 0 until a positive network time has been seen, and the offset stays 0 until the
        /// first resume.
        /// </summary>
        public float GameTime => IsInitialized ? Time.time + _deltaTime : 0f;

        public bool IsInitialized { get; private set; }


        private readonly IUnityEventMediator _unityEventMediator;
        private readonly INetworkTimeProvider _networkTimeProvider;

        private float _deltaTime;
        private float _clientTimeOnStart;
        private double _serverTimeOnStart;

        public GameTimeProvider(INetworkTimeProvider networkTimeProvider,IUnityEventMediator unityEventMediator)
        {
            _unityEventMediator = unityEventMediator;
            _networkTimeProvider = networkTimeProvider;
        }

        public void Initialize()
        {
            _unityEventMediator.Register((IApplicationPauseListener)this);
            _unityEventMediator.Register((IUpdatable)this);
        }

        public void CustomUpdate(float deltaTime)
        {
            _serverTimeOnStart = _networkTimeProvider.NetworkTime;
            if (_serverTimeOnStart<=0) return;
            _clientTimeOnStart = Time.time;
            _unityEventMediator.UnRegister((IUpdatable)this);
            IsInitialized = true;
        }

        public void OnApplicationPause(bool pauseStatus) {
            if (pauseStatus) {
                return;
            }
            if (!IsInitialized) {
                return;
            }
            var passedServerTime = (float) (_networkTimeProvider.NetworkTime - _serverTimeOnStart);
            var passedClientTime = Time.time - _clientTimeOnStart;
            // Example: the clock starts at server 100 and client 5, and on resume the server reads
            // 160 and the client 15. That gives 60 - 10 = 50, so GameTime becomes 15 + 50 = 65,
            // which is the start client time plus the elapsed server time.
            _deltaTime = passedServerTime - passedClientTime;
        }

		public void Dispose()
		{
			_unityEventMediator.UnRegister((IApplicationPauseListener)this);
			// Once the clock is initialized, CustomUpdate has already unregistered the updatable,
			// so it is removed here only while polling is still going on.
			if (!IsInitialized)
				_unityEventMediator.UnRegister((IUpdatable)this);
		}
	}
}
