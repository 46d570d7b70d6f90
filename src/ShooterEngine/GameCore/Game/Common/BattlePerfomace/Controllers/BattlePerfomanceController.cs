/*
 * Measures frame rate and Photon ping during a battle and reports a lag event to analytics when
 * frame rate stays low. Between Start and Stop, each update counts frames; about every 0.3 s it
 * computes the frame rate, updates its minimum and running sum, and samples ping for its maximum
 * and sum. A sample below 20 fps opens a 5-second window; any sample at or above 20 cancels it,
 * and if the window runs out the average frame rate inside it is sent. Read the averages before
 * calling Stop, which clears the sums and counts.
 */
using Engine.Extensions.Unity.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattlePerfomace.Interfaces;
using UnityEngine;
using ShooterEngine.General.AnalyticsEvents.Enums;
using ShooterEngine.General.AnalyticsEvents.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattlePerfomace.Controllers
{
    public class BattlePerfomanceController : IBattlePerfomanceController, IUpdatable
    {
        private const float TimeToUpdate = 0.3f;
        /// <summary>
        /// The minimum starts at 60, so the reported minimum is never above 60 even if the game
        /// runs faster.
        /// </summary>
        private const float FpsStartMin = 60f;
        private const float PingStartMax = 0f;

        private const float TimeToSendProblemsEvent = 5f;
        private const float FpsForTechProblem = 20;

        public BattlePerfomanceController(IAnalyticsEvents analytics)
        {
            _analytics = analytics;
        }

        public void StartPerfomanceCounting()
        {
            // Min and max are reset here; sums and counts are cleared only by Stop.
            _fpsMin = FpsStartMin;
            _pingMax = PingStartMax;

            _workState = true;
        }

        public void StopPerfomanceCounting()
        {
            _fpsSum = 0f;
            _fpsMeasureCount = 0;

            _pingSum = 0f;
            _pingMeasureCount = 0;
            
            _workState = false;
        }

        public int GetAverageFps()
        {
            return Mathf.RoundToInt(_fpsSum / _fpsMeasureCount);
        }

        public int GetMinFps()
        {
            return Mathf.RoundToInt(_fpsMin);
        }
        
        public int GetAveragePing()
        {
            return Mathf.RoundToInt(_pingSum / _pingMeasureCount);
        }

        public int GetMaxPing()
        {
            return Mathf.RoundToInt(_pingMax);
        }

        public void CustomUpdate(float deltaTime)
        {
            if (!_workState)
                return;

            _framesCount++;
            _deltaTime += Time.deltaTime;

            // Samples are taken once accumulated time exceeds 0.3 s, so their spacing depends on
            // frame length.
            if (_deltaTime > TimeToUpdate)
            {
                UpdateFps();
                UpdatePing();

                // The first low sample opens the window and, since the block below runs straight
                // after, is also its first counted sample.
                if (_fpsForAnalyticsTimer == null && _fpsCurrent < FpsForTechProblem)
                {
                    _fpsForAnalyticsTimer = TimeToSendProblemsEvent;
                }

                if (_fpsForAnalyticsTimer != null)
                {
                    _fpsMeasureCountForAnalytics++;
                    _fpsSumForAnalytics += _fpsCurrent;

                    // One sample at 20 fps or higher closes the window and discards its samples
                    // without reporting.
                    if (_fpsCurrent >= FpsForTechProblem)
                    {
                        _fpsForAnalyticsTimer = null;
                        _fpsSumForAnalytics = 0;
                        _fpsMeasureCountForAnalytics = 0;
                    }
                }

            }

            if (_fpsForAnalyticsTimer != null)
            {
                // The window counts down with the deltaTime argument on every update, not only on
                // sampling updates.
                _fpsForAnalyticsTimer -= deltaTime;
                if (_fpsForAnalyticsTimer <= 0)
                {
                    // The value sent is the average of the window's samples: samples of 15, 12 and
                    // 18 fps give 15.
                    _analytics.SendEventTechProblems(ETechProblemsId.FpsLag,
                        Mathf.RoundToInt(_fpsSumForAnalytics / _fpsMeasureCountForAnalytics));

                    _fpsForAnalyticsTimer = null;
                    _fpsSumForAnalytics = 0;
                    _fpsMeasureCountForAnalytics = 0;
                }
            }
        }

        private void UpdateFps()
        {
            // For example, 20 frames over 0.33 s gives about 60.6 fps; the next interval starts
            // from zero, since those frames covered all of the 0.33 s.
            _fpsCurrent = _framesCount / _deltaTime;
            _framesCount = 0;

            _deltaTime = 0f;

            if (_fpsCurrent < _fpsMin)
                _fpsMin = _fpsCurrent;

            _fpsMeasureCount++;
            _fpsSum += _fpsCurrent;
        }

        private void UpdatePing()
        {
            // Photon's current round-trip time; the maximum starts at 0, so any positive reading
            // replaces it.
            _pingCurrent = PhotonNetwork.GetPing();
            if (_pingCurrent > _pingMax)
                _pingMax = _pingCurrent;

            _pingMeasureCount++;
            _pingSum += _pingCurrent;
        }

        private readonly IAnalyticsEvents _analytics;

        private bool _workState;

        private int _framesCount;
        private float _deltaTime;

        private float _fpsCurrent;
        private float _fpsSum;
        private float _fpsMin;
        private int _fpsMeasureCount;

        private float _pingCurrent;
        private float _pingSum;
        private float _pingMax;
        private int _pingMeasureCount;

        private float? _fpsForAnalyticsTimer;
        private float _fpsSumForAnalytics;
        private int _fpsMeasureCountForAnalytics;
    }
}
