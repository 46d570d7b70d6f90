/*
 * Soft currency event categories for analytics; Reward is the sole one.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
	public enum ESoftCurrencyCategory
	{
        Reward
    }
}
