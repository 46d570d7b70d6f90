
/*
 * Contract for objects told when the application pauses or resumes.
 */
namespace Engine.Extensions.Unity.Interfaces
{
    public interface IApplicationPauseListener
    {
        void OnApplicationPause(bool pauseStatus);
    }
}
