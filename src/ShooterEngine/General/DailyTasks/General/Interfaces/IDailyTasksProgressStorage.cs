using ShooterEngine.General.DailyTasks.General.Enums;

namespace ShooterEngine.General.DailyTasks.General.Interfaces
{
    public interface IDailyTasksProgressStorage
    {
        void AddProgress(EDailyTasksType playDeatmatch, int v);
        void Initialization();
        void SaveTasks();
    }
}
