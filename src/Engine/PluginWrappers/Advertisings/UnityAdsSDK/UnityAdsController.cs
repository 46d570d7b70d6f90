namespace Engine.PluginWrappers.Advertisings.UnityAdsSDK
{
	public class UnityAdsController
	{
	}
}
