/*
 * Contract for changing scenes, directly or asynchronously, and stopping an async load.
 */
using General.Enums;

namespace Engine.Extensions.SceneNavigation.Interfaces
{
    public interface ISceneNavigation<T>
    {
        void LoadScene(ESceneType lobby);
        void LoadSceneAsync(ESceneType login);
        void StopLoadScene();
    }
}
