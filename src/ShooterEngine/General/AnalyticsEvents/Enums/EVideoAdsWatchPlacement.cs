/*
 * Video ad placements for analytics; BattleResult is the sole value.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
	public enum EVideoAdsWatchPlacement
	{
		BattleResult
	}
}
