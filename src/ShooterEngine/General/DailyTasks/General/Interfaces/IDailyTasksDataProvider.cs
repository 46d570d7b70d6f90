namespace ShooterEngine.General.DailyTasks.General.Interfaces
{
	public interface IDailyTasksDataProvider
	{
	}
}
