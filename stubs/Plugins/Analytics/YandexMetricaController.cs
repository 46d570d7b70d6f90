// Stand-in for the AppMetrica analytics SDK wrapper: there is no analytics service here, so it
// only records that it was started and whether the app is paused.
using Engine.Extensions.Unity.Interfaces;
using PluginWrappers.Analytics.Interface;

namespace PluginWrappers.Analytics.YandexMetrica.Controller
{
    public class YandexMetricaController : IAnalytics, IApplicationPauseListener
    {
        private readonly string _apiKey;

        public YandexMetricaController(string apiKey)
        {
            _apiKey = apiKey;
        }

        public bool IsInitialized { get; private set; }

        public bool IsPaused { get; private set; }

        public void OnApplicationPause(bool pauseStatus)
        {
            IsPaused = pauseStatus;
        }

        public void Initialize()
        {
            IsInitialized = true;
        }

        public void Dispose()
        {
            IsInitialized = false;
        }
    }
}
