// Stand-in for the AppMetrica analytics SDK wrapper: there is no analytics service here, so it
// only records that it was started.
using PluginWrappers.Analytics.Interface;

namespace PluginWrappers.Analytics.YandexMetrica.Controller
{
    public class YandexMetricaController : IAnalytics
    {
        private readonly string _apiKey;

        public YandexMetricaController(string apiKey)
        {
            _apiKey = apiKey;
        }

        public bool IsInitialized { get; private set; }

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
