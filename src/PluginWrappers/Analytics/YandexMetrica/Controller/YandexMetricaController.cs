namespace PluginWrappers.Analytics.YandexMetrica.Controller
{
	public class YandexMetricaController
	{
	}
}
