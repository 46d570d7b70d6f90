/*
 * Contract for objects told when the application is about to quit.
 */
namespace Engine.Extensions.Unity.Interfaces
{
    public interface IApplicationQuitListener
    {
        void OnApplicationQuit();
    }
}
