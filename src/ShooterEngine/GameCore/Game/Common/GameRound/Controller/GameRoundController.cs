/*
 * Runs the match countdown on each client and drives the timer view, beeps and room closing from
 * it. The master client stores the current network time as the round start in a room property and
 * counts down from the configured duration. Other clients wait DelayBeforeGetNetworkTime seconds,
 * read that property, and work out the remaining time from the network clock, retrying every 2
 * seconds until the property appears. CustomUpdate runs each frame: it subtracts the frame delta,
 * sends whole-second changes through the binder, sets the C4 room property at the close threshold,
 * and runs the registered completion actions at zero. BinderInitialize has to come before
 * Initialize and CustomUpdate, because both timer paths raise binder events.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Controller
{
    using System;
    using System.Collections.Generic;
    using Enums;
    using Engine.Extensions.AudioController.Interfaces;
    using Engine.Extensions.ConfigsProvider.Interfaces;
    using Engine.Extensions.Unity.Interfaces;
    using Engine.LBV.Interfaces;
    using General.Enums;
    using Interfaces;
    using Network.Interfaces;
    using UnityEngine;

    public class GameRoundController : IGameRoundController
    {
        private const string SoundPathTwoPeep = "TwoPeep";
        private const string SoundPathOnePeep = "OnePeep";
        /// <summary>
        /// The master only starts the timer once network time is above this value, so a network
        /// time of zero is treated as not yet available.
        /// </summary>
        private const double TimeValueAroundZero = 0.0001d;
        /// <summary>
        /// Seconds a non-master client waits before its first read of the start-time property, and
        /// again between retries while the property is missing.
        /// </summary>
        private const float DelayBeforeGetNetworkTime = 2f;

        private readonly INetworkProperties _networkProperties;
        private readonly INetworkTimeProvider _networkTimeProvider;
        private readonly IConfigsProvider<EConfigProperty> _configsProvider;
        private readonly IAudioController _audioController;
        /// <summary>
        /// Actions run once when the countdown reaches zero and are then cleared; AddOnComplete
        /// skips any delegate already in the list.
        /// </summary>
        private readonly IList<Action> _onCompleteActions;

        private bool _isTimerInitialized;
        private bool _roomWasClosed;
        private float _timeToCloseRoom;
        private float _roundDuration;
        /// <summary>
        /// Remaining seconds. It stays null until the countdown starts and is set back to null at
        /// zero, which stops the per-frame countdown.
        /// </summary>
        private float? _mainTimer;
        /// <summary>
        /// Countdown to the next property read on non-master clients; null when no read is pending.
        /// </summary>
        private float? _getNetworkTimeTimer;
        /// <summary>
        /// Last whole-second value sent to the view. It is compared with the truncated timer so the
        /// view only updates when the displayed second changes.
        /// </summary>
        private int _mainTimerInt;
        /// <summary>
        /// Indices into the level arrays. They only grow, so each threshold fires at most once per
        /// controller.
        /// </summary>
        private int _currentAnimationLevel;
        private int _currentSoundsLevel;
        private float[] _timeAnimationLevels;
        private float[] _timeSoundsLevels;
        private AudioSource _onePeepAudioSourse;
        private AudioSource _twoPeepAudioSourse;

        private IBinder<EGameRoundLogicUnit> _binder;

        public GameRoundController(
            INetworkProperties networkProperties,
            INetworkTimeProvider networkTimeProvider,
            IConfigsProvider<EConfigProperty> configsProvider,
            IAudioController audioController)
        {
            _networkProperties = networkProperties;
            _networkTimeProvider = networkTimeProvider;
            _configsProvider = configsProvider;
            _audioController = audioController;
            _onCompleteActions = new List<Action>();

            RoundInProgress = false;
            _isTimerInitialized = false;
            _roomWasClosed = false;
            _currentAnimationLevel = 0;
            _currentSoundsLevel = 0;
        }

        public bool RoundInProgress { get; private set; }
        public EGameMode CurrentGameMode { get; private set; }
        private bool IsAnimationLevel => _timeAnimationLevels != null && _currentAnimationLevel < _timeAnimationLevels.Length;
        private bool IsSoundsLevel => _timeSoundsLevels != null && _currentSoundsLevel < _timeSoundsLevels.Length;

        public void BinderInitialize(IBinder<EGameRoundLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize(EGameMode currentGameMode)
        {
            CurrentGameMode = currentGameMode;
            RoundInProgress = true;

            if (CurrentGameMode == EGameMode.Deathmatch)
            {
                _roundDuration = _configsProvider.GetFloatValue(EConfigProperty.RoomRoundDurationDeathmatch);
                _timeToCloseRoom = _configsProvider.GetFloatValue(EConfigProperty.RoomTimeToCloseDeatmatch);
            }
            else if (CurrentGameMode == EGameMode.Survival)
            {
                _roundDuration = _configsProvider.GetFloatValue(EConfigProperty.RoomRoundDurationSurvival);
                _timeToCloseRoom = _configsProvider.GetFloatValue(EConfigProperty.RoomTimeToCloseSurvival);
            }
            else
            {
                // Any other mode effectively has no limit. With a close threshold of 0, the C4
                // property is set in the same frame the countdown completes.
                _roundDuration = 999999f;
                _timeToCloseRoom = 0f;
            }

            _onePeepAudioSourse = _audioController.AudioController2D.GetAudioSource(SoundPathOnePeep, 1f);
            _twoPeepAudioSourse = _audioController.AudioController2D.GetAudioSource(SoundPathTwoPeep, 1f);

            // The master starts its timer from CustomUpdate instead, so only other clients
            // schedule the property read.
            if (!_networkProperties.LocalPlayerIsMaster)
            {
                _getNetworkTimeTimer = DelayBeforeGetNetworkTime;
            }
        }

        public void SetTimeAnimationLevels(params float[] timeAnimationLevels)
        {
            _timeAnimationLevels = timeAnimationLevels;
        }

        public void SetTimeSoundsLevels(params float[] timeSoundsLevels)
        {
            _timeSoundsLevels = timeSoundsLevels;
        }

        public float GetTimePassed()
        {
            // Returns 0 before the start and also after completion, because _mainTimer is null
            // again then. Example: duration 300 with 120.5 left gives 179.5.
            return _mainTimer == null ? 0f : _roundDuration - _mainTimer.Value;
        }

        private void UpdateTimerValue(float startNetworkTime)
        {
            // Remaining time is the duration minus the time elapsed since the stored start.
            // Example: duration 300, start 1000, now 1012.4 gives 287.6 left, displayed as 287.
            float roundTime = (float)_networkTimeProvider.NetworkTime - startNetworkTime;
            _mainTimer = _roundDuration - roundTime;
            _mainTimerInt = (int)_mainTimer.Value;
            // This sends the time without going through ShowTimeLeft, so levels are not updated
            // here. ShowTimeLeft advances at most one animation level and one sound level per
            // call, so after a jump past several thresholds the levels catch up one per second.
            _binder.InvokeEvent(EGameRoundLogicUnit.SetTimeLeft, _mainTimerInt);
        }

        private void ShowTimeLeft(int timeLeft)
        {
            // Thresholds are checked in array order against the current index only, so they must
            // descend. Example: levels (30, 10) raise the level to 1 at 30 seconds and to 2 at 10
            // seconds; the event carries the new, incremented level.
            if (IsAnimationLevel && timeLeft <= _timeAnimationLevels[_currentAnimationLevel])
            {
                _binder.InvokeEvent(EGameRoundLogicUnit.SetAnimationLevel, ++_currentAnimationLevel);
            }

            if (IsSoundsLevel && timeLeft <= _timeSoundsLevels[_currentSoundsLevel])
            {
                // The sound level only affects which clip PlaySound chooses.
                _currentSoundsLevel++;
            }

            _binder.InvokeEvent(EGameRoundLogicUnit.SetTimeLeft, timeLeft);
            PlaySound();
        }

        private void MasterSetTimePropertyAndStartTimer()
        {
            _isTimerInitialized = true;
            // The start time is stored as a boxed float. The readers unbox it with a float cast,
            // which throws InvalidCastException for any other type.
            _networkProperties.SetProperty(Network.Enums.ENetworkRoomProperty.roomRoundStartTime, (float)_networkTimeProvider.NetworkTime);
            _mainTimer = _roundDuration;
            _mainTimerInt = (int)_mainTimer.Value;
            _binder.InvokeEvent(EGameRoundLogicUnit.SetTimeLeft, _mainTimerInt);
        }

        public void GameOver()
        {
            RoundInProgress = false;
            SoundsStop();
        }

        public void CustomUpdate(float deltaTime)
        {
            if (!RoundInProgress)
            {
                return;
            }

            // After _isTimerInitialized is set this branch never runs again. A non-master client
            // sets the flag after its successful read.
            if (!_isTimerInitialized
                && _networkProperties.LocalPlayerIsMaster
                && _networkTimeProvider.NetworkTime > TimeValueAroundZero)
            {
                MasterSetTimePropertyAndStartTimer();
            }

            if (_mainTimer != null)
            {
                // Between the start and a resume from pause, the remaining time is kept only by
                // summing frame deltas; the room property is not re-read.
                _mainTimer -= deltaTime;

                // when we set C4 we need to close the room 
                if (_networkProperties.LocalPlayerIsMaster && !_roomWasClosed)
                {
                    // Runs on the first master frame where the remaining time is at or below the
                    // threshold, and _roomWasClosed keeps it from running a second time.
                    if (_mainTimer != null && _mainTimer <= _timeToCloseRoom)
                    {
                        _networkProperties.SetProperty(Network.Enums.ENetworkRoomProperty.C4, "TRUE");
                        _roomWasClosed = true;
                    }
                }

                // Truncation shows 59 for the whole span from 59.99 down to 59.0, and values just
                // below zero also truncate to 0.
                if (_mainTimerInt != (int)_mainTimer.Value)
                {
                    _mainTimerInt = (int)_mainTimer.Value;
                    ShowTimeLeft(_mainTimerInt);
                }

                // Clearing the timer stops further ticks. InvokeOnComplete then sets
                // RoundInProgress false, so later frames return at the top.
                if (_mainTimer != null && _mainTimer <= 0)
                {
                    _mainTimer = null;
                    InvokeOnComplete();
                }
            }

            if (_getNetworkTimeTimer != null)
            {
                _getNetworkTimeTimer -= deltaTime;

                if (_getNetworkTimeTimer != null && _getNetworkTimeTimer <= 0)
                {
                    // If the master has not stored the start time yet, the wait restarts and the
                    // read is tried again 2 seconds later.
                    object roomStartTime = _networkProperties.GetProperty(Network.Enums.ENetworkRoomProperty.roomRoundStartTime);
                    if (roomStartTime != null)
                    {
                        UpdateTimerValue((float)roomStartTime);
                        _isTimerInitialized = true;
                        _getNetworkTimeTimer = null;
                    }
                    else
                    {
                        _getNetworkTimeTimer = DelayBeforeGetNetworkTime;
                    }
                }
            }
        }

        private void PlaySound()
        {
            if (_onePeepAudioSourse == null || _twoPeepAudioSourse == null)
            {
                return;
            }

            // Level 1 plays one beep each second and level 2 plays the double-beep clip each
            // second. Level 3 or higher starts the one-beep clip looping once, and the loop flag
            // doubles as the already-started marker.
            if (_currentSoundsLevel > 2)
            {
                if (!_onePeepAudioSourse.loop)
                {
                    _onePeepAudioSourse.loop = true;
                    _onePeepAudioSourse.Play();
                }
            }
            else if (_currentSoundsLevel > 1)
            {
                _twoPeepAudioSourse.Play();
            }
            else if (_currentSoundsLevel > 0)
            {
                _onePeepAudioSourse.Play();
            }
        }

        public void AddOnComplete(Action action)
        {
            if (!_onCompleteActions.Contains(action))
            {
                _onCompleteActions.Add(action);
            }
        }

        /// <summary>
        /// RoundInProgress is cleared before the actions run, so they see the round as finished.
        /// </summary>
        private void InvokeOnComplete()
        {
            RoundInProgress = false;
            SoundsStop();

            foreach (Action action in _onCompleteActions)
            {
                action?.Invoke();
            }

            // Clearing the list keeps a later completion from running the same actions again.
            _onCompleteActions?.Clear();
        }

        /// <summary>
        /// Only clears the loop flags without calling Stop, so a looping clip finishes its current
        /// pass and then stops. This also lets PlaySound start the loop again.
        /// </summary>
        private void SoundsStop()
        {
            if (_onePeepAudioSourse == null || _twoPeepAudioSourse == null)
            {
                return;
            }

            if (_onePeepAudioSourse.loop)
            {
                _onePeepAudioSourse.loop = false;
            }

            if (_twoPeepAudioSourse.loop)
            {
                _twoPeepAudioSourse.loop = false;
            }
        }

        /// <summary>
        /// On resume the remaining time is recalculated from the network clock, so time spent
        /// paused is included. _mainTimer is non-null only after the start time was stored or read.
        /// </summary>
        public void OnApplicationPause(bool pauseStatus)
        {
            if (RoundInProgress && _mainTimer != null)
            {
                if (!pauseStatus)
                {
                    object roundStartTime = _networkProperties.GetProperty(Network.Enums.ENetworkRoomProperty.roomRoundStartTime);
                    UpdateTimerValue((float)roundStartTime);
                }
            }
        }

        /// <summary>
        /// Hands the beep sources back to the audio pool. The scene teardown in GameSceneBuilder
        /// calls this.
        /// </summary>
        public void Dispose()
        {
            if (_onePeepAudioSourse != null)
            {
                _audioController.AudioController2D.ReturnAudioSource(_onePeepAudioSourse);
            }

            if (_twoPeepAudioSourse != null)
            {
                _audioController.AudioController2D.ReturnAudioSource(_twoPeepAudioSourse);
            }

            _onCompleteActions.Clear();
        }
    }
}
