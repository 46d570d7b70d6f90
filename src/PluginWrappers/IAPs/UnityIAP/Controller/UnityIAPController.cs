namespace PluginWrappers.IAPs.UnityIAP.Controller
{
	public class UnityIAPController
	{
	}
}
