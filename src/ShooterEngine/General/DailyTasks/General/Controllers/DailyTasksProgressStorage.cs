using ShooterEngine.General.DailyTasks.General.Interfaces;

namespace ShooterEngine.General.DailyTasks.General.Controllers
{
	public class DailyTasksProgressStorage : IDailyTasksProgressStorage
	{
	}
}
