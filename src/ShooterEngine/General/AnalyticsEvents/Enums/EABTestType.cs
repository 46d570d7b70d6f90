/*
 * A/B test identifiers for analytics; a single test is defined.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
	public enum EABTestType
	{
        BattleResultsCloseButtonTest
    }
}
