using ShooterEngine.General.DailyTasks.General.Interfaces;

namespace ShooterEngine.General.DailyTasks.General.Controllers
{
    public class DailyTasksDataProvider : IDailyTasksDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
