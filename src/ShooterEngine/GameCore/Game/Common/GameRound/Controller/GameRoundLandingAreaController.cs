/*
 * Counts down the pre-match landing phase with the same master-stores, others-read pattern, using
 * roomLandingAreaStartTime and RoomLandingAreaDuration. There are no sounds, and the only
 * animation level it sends is 0. The master starts the timer from CustomUpdate once network time
 * is non-zero. Other clients read the start property once, in a coroutine started through
 * IUnityAPI after 2 seconds, and an exception is thrown if the property is missing. When the
 * master's timer reaches the survival close threshold it sets the C4 room property, and at zero it
 * stops and runs its completion actions.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Controller
{
    using Engine.Extensions.ConfigsProvider.Interfaces;
    using Engine.Extensions.Unity.Interfaces;
    using Engine.Extensions.Unity.UnityApi.Interfaces;
    using Engine.LBV.Interfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Engine.LBV.Extensions;
    using Enums;
    using General.Enums;
    using Interfaces;
    using Network.Interfaces;
    using UnityEngine;

    public class GameRoundLandingAreaController : IGameRoundLandingAreaController
    {
        private const double TimeValueAroundZero = 0.0001d;
        private const float DelayBeforeGetNetworkTime = 2f;

        private readonly INetworkProperties _networkProperties;
        private readonly INetworkTimeProvider _networkTimeProvider;
        private readonly IConfigsProvider<EConfigProperty> _configsProvider;
        private readonly IUnityAPI _unityAPI;
        private readonly IList<Action> _onCompleteActions;

        private bool _isTimerInitialized;
        private bool _roomWasClosed;
        private float _timeToCloseRoom;
        private float _landingAreaDuration;
        private float? _timer;
        private int _timerInt;
        private IBinder<EGameRoundLandingAreaLogicUnit> _binder;

        public GameRoundLandingAreaController(
            INetworkProperties networkProperties,
            INetworkTimeProvider networkTimeProvider,
            IConfigsProvider<EConfigProperty> configsProvider,
            IUnityAPI unityAPI)
        {
            _networkProperties = networkProperties;
            _networkTimeProvider = networkTimeProvider;
            _configsProvider = configsProvider;
            _unityAPI = unityAPI;
            _onCompleteActions = new List<Action>();

            RoundInProgress = false;
            _isTimerInitialized = false;
            _roomWasClosed = false;
        }

        public bool RoundInProgress { get; private set; }

        public void BinderInitialize(IBinder<EGameRoundLandingAreaLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize()
        {
            RoundInProgress = true;
            // The close threshold always comes from the survival setting; this controller has no
            // game mode.
            _timeToCloseRoom = _configsProvider.GetFloatValue(EConfigProperty.RoomTimeToCloseSurvival);
            _landingAreaDuration = _configsProvider.GetFloatValue(EConfigProperty.RoomLandingAreaDuration);
            
            if (!_networkProperties.LocalPlayerIsMaster)
            {
                // Unlike the round controller, this schedules a single read with no retry.
                _unityAPI.StartCoroutineDelegate(UpdateTimerFromPropertyDelay());
            }
            
            // Level 0 makes the view hide its animation overlay, and this call needs the binder to
            // be set already.
            _binder.InvokeEvent(EGameRoundLandingAreaLogicUnit.SetAnimationLevel, 0);
        }

        private IEnumerator UpdateTimerFromPropertyDelay()
        {
            yield return new WaitForSeconds(DelayBeforeGetNetworkTime);
            UpdateTimerFromProperty();
            // If UpdateTimerFromProperty throws, the coroutine ends before this line and _timer
            // stays null, so this client shows no landing countdown.
            _isTimerInitialized = true;
        }

        private void UpdateTimerFromProperty()
        {
            object prop = _networkProperties.GetProperty(Network.Enums.ENetworkRoomProperty.roomLandingAreaStartTime);
            if (prop == null)
            {
                throw new Exception($"Error. Network property {Network.Enums.ENetworkRoomProperty.roomLandingAreaStartTime} is null.");
            }
            
            // Example: duration 20, stored start 500, network time 503.5 gives 16.5 left,
            // displayed as 16.
            float landingTime = (float)_networkTimeProvider.NetworkTime - (float) prop;
            _timer = _landingAreaDuration - landingTime;
            _timerInt = (int)_timer.Value;
            _binder.InvokeEvent(EGameRoundLandingAreaLogicUnit.SetTimeLeft, _timerInt);
        }

        public void GameOver()
        {
            RoundInProgress = false;
        }

        public void CustomUpdate(float deltaTime)
        {
            if (!RoundInProgress)
            {
                return;
            }

            if (!_isTimerInitialized
                && _networkProperties.LocalPlayerIsMaster
                && _networkTimeProvider.NetworkTime > TimeValueAroundZero)
            {
                MasterSetTimePropertyAndStartTimer();
            }

            if (_timer != null)
            {
                _timer -= deltaTime;
                
                if (_networkProperties.LocalPlayerIsMaster && !_roomWasClosed)
                {
                    if (_timer != null && _timer <= _timeToCloseRoom)
                    {
                        _networkProperties.SetProperty(Network.Enums.ENetworkRoomProperty.C4, "TRUE");
                        _roomWasClosed = true;
                    }
                }
                
                // The view is updated only when the truncated second changes.
                if (_timerInt != (int)_timer.Value)
                {
                    _timerInt = (int)_timer.Value;
                    _binder.InvokeEvent(EGameRoundLandingAreaLogicUnit.SetTimeLeft, _timerInt);
                }

                if (_timer != null && _timer <= 0)
                {
                    // Here the round flag is cleared before InvokeOnComplete, which, unlike the
                    // round controller's version, does not clear it itself.
                    RoundInProgress = false;
                    _timer = null;
                    InvokeOnComplete();
                }
            }
        }

        private void MasterSetTimePropertyAndStartTimer()
        {
            _isTimerInitialized = true;
            _networkProperties.SetProperty(Network.Enums.ENetworkRoomProperty.roomLandingAreaStartTime, (float)_networkTimeProvider.NetworkTime);
            _timer = _landingAreaDuration;
            _timerInt = (int)_timer.Value;
            _binder.InvokeEvent(EGameRoundLandingAreaLogicUnit.SetTimeLeft, _timerInt);
        }

        public void AddOnComplete(Action action)
        {
            if (!_onCompleteActions.Contains(action))
            {
                _onCompleteActions.Add(action);
            }
        }

        private void InvokeOnComplete()
        {
            foreach (Action action in _onCompleteActions)
            {
                action?.Invoke();
            }

            // Cleared after running, so each action fires at most once.
            _onCompleteActions?.Clear();
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            if (RoundInProgress && _timer != null)
            {
                if (!pauseStatus)
                {
                    // Reaches this only with _timer set, which means the start property was stored
                    // or read before. The call throws if the property has since become null.
                    UpdateTimerFromProperty();
                }
            }
        }

        public void Dispose()
        {
            _onCompleteActions.Clear();
        }
    }
}
