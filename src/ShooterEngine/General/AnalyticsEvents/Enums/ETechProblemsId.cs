/*
 * Technical problem identifiers for analytics; FpsLag is the sole value.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
	public enum ETechProblemsId
	{
        FpsLag
    }
}
