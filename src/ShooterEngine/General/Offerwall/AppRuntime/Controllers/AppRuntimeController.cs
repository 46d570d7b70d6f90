/*
 * Tracks launches and accumulated play time across sessions, and stores them as JSON in
 * PlayerPrefs. Initialize must run first: it loads the data and, while tracking is enabled, counts
 * this launch. Play time is written on pause and on quit as the time stored at startup plus
 * Unity's Time.time for this session.
 */
using Engine.Extensions.Unity.Interfaces;
using LitJson;
using ShooterEngine.General.Offerwall.AppRuntime.Data;
using ShooterEngine.General.Offerwall.AppRuntime.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.AppRuntime.Controllers
{
    public class AppRuntimeController : IAppRuntime, IApplicationQuitListener, IApplicationPauseListener
    {
        private const string AppRuntimePrefsKey = "AppRuntimeController.AppRuntimeData";

        /// <summary>
        /// Number of application launches
        /// </summary>
        public int NumberLaunch => _appRuntimeData.NumberLaunch;

        /// <summary>
        /// Game time over all launches of the application
        /// </summary>
        public int TotalTime => _appRuntimeData.TotalTime;

        public bool Enable => _appRuntimeData.Enable;

        /// <summary>
        /// The total time loaded at startup; this session's elapsed time is added to it.
        /// </summary>
        private float _totalTimeInStart;
        private AppRuntimeData _appRuntimeData;

        public void Initialize()
        {
            _appRuntimeData = LoadData();

            // When tracking is disabled, the launch is not counted, but the stored total is kept
            // for a later SetEnable(true). The incremented count is only saved on the next
            // SaveData call, from pause, quit or SetEnable.
            _totalTimeInStart = _appRuntimeData.TotalTime;
            if (_appRuntimeData.Enable)
            {
                _appRuntimeData.NumberLaunch++;
            }
        }

        public void SetEnable(bool enable)
        {
            _appRuntimeData.Enable = enable;
            SaveData(_appRuntimeData);
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            // Only the transition into pause saves; resuming does nothing.
            if (pauseStatus == true)
            {
                SetTime(Time.time);
            }
        }

        public void OnApplicationQuit()
        {
            SetTime(Time.time);
        }

        private void SetTime(float time)
        {
            if (Enable)
            {
                // The sum is truncated to whole seconds. For example, with 300 stored at start and
                // Time.time at 45.7, the result is (int)345.7 = 345.
                _appRuntimeData.TotalTime = (int) (_totalTimeInStart + time);
                SaveData(_appRuntimeData);
            }
        }

        private AppRuntimeData LoadData()
        {
            string json = PlayerPrefs.GetString(AppRuntimePrefsKey);
            // A missing or empty key yields fresh data, with zero counters and tracking enabled.
            return string.IsNullOrEmpty(json) ? new AppRuntimeData() : JsonMapper.ToObject<AppRuntimeData>(json);
        }

        private void SaveData(AppRuntimeData data)
        {
            string json = JsonMapper.ToJson(data);
            PlayerPrefs.SetString(AppRuntimePrefsKey, json);
        }
    }
}
