/*
 * Player outcome reported when a battle finishes: none, win or lose.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
	public enum EBattleFinishPlayerResult
	{
        NoResult,
        Win,
        Lose
    }
}
