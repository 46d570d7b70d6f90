/*
 * Lists the daily task kinds that progress is recorded against through AddProgress.
 */
namespace ShooterEngine.General.DailyTasks.General.Enums
{
	public enum EDailyTasksType
	{
        PlayDeatmatch,
        HitTheTopInDeatmatch,
        PlayBattleRoyale,
        HitTheTopInBattleRoyale
    }
}
