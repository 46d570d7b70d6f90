/*
 * Contract for loading daily task data from a single string argument.
 */
namespace ShooterEngine.General.DailyTasks.General.Interfaces
{
    public interface IDailyTasksDataProvider
    {
        void LoadData(string v);
    }
}
