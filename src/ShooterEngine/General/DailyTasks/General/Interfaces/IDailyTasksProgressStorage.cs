/*
 * Contract for adding progress per daily task kind, with a separate initialization step and an
 * explicit save.
 */
using ShooterEngine.General.DailyTasks.General.Enums;

namespace ShooterEngine.General.DailyTasks.General.Interfaces
{
    public interface IDailyTasksProgressStorage
    {
        void AddProgress(EDailyTasksType taskType, int value);
        void Initialization();
        void SaveTasks();
    }
}
