/*
 * Screens that soft currency events come from; BattleResults is the sole value.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
	public enum ESoftCurrencyScreen
	{
        BattleResults
    }
}
