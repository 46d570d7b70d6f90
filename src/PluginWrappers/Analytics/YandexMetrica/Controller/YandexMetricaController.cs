namespace PluginWrappers.Analytics.YandexMetrica.Controller
{
    public class YandexMetricaController
    {
        private string yandexApiKey;

        public YandexMetricaController(string yandexApiKey)
        {
            this.yandexApiKey = yandexApiKey;
        }
    }
}
