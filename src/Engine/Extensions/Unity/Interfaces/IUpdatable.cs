/*
 * Contract for objects updated with the elapsed seconds of each frame.
 */
namespace Engine.Extensions.Unity.Interfaces
{
    public interface IUpdatable
    {
        void CustomUpdate(float deltaTime);
    }
}
