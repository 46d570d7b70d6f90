/*
 * Outcomes passed to the callback when a rewarded advertisement ends.
 */
namespace Engine.PluginWrappers.Advertisings.Enums
{
	public enum EShowResult
	{
		Failed,
		Skipped,
		Finished
	}
}
