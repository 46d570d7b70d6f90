/*
 * Kinds of advertisement the ad wrapper can be set up for.
 */
namespace Engine.PluginWrappers.Advertisings.Enums
{
	public enum EAdsType
	{
        Video
    }
}
