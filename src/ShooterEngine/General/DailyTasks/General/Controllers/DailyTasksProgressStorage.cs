using ShooterEngine.General.DailyTasks.General.Enums;
using ShooterEngine.General.DailyTasks.General.Interfaces;

namespace ShooterEngine.General.DailyTasks.General.Controllers
{
    public class DailyTasksProgressStorage : IDailyTasksProgressStorage
    {
        public void AddProgress(EDailyTasksType playDeatmatch, int v)
        {
            throw new System.NotImplementedException();
        }

        public void Initialization()
        {
            throw new System.NotImplementedException();
        }

        public void SaveTasks()
        {
            throw new System.NotImplementedException();
        }
    }
}
