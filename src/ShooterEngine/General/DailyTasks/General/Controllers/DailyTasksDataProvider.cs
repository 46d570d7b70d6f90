using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.General.DailyTasks.General.Interfaces;

namespace ShooterEngine.General.DailyTasks.General.Controllers
{
    /// <summary>Loads the daily tasks table: the progress each task type needs.</summary>
    public class DailyTasksDataProvider : JsonTableProvider, IDailyTasksDataProvider
    {
        public DailyTasksDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }
    }
}
