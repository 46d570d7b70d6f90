using Engine.Extensions.SceneNavigation.Interfaces;
using General.Enums;
using UnityEngine.SceneManagement;

namespace Engine.Extensions.SceneNavigation.Controllers
{
    /// <summary>Loads the scene named after each scene type; a load in progress can be stopped before it activates.</summary>
    public class SceneNavigation<T> : ISceneNavigation<T>
    {
        private AsyncOperation _loadingOperation;

        public void LoadScene(ESceneType sceneType)
        {
            SceneManager.LoadScene(sceneType.ToString());
        }

        public void LoadSceneAsync(ESceneType sceneType)
        {
            _loadingOperation = SceneManager.LoadSceneAsync(sceneType.ToString());
        }

        public void StopLoadScene()
        {
            if (_loadingOperation != null && !_loadingOperation.isDone)
            {
                _loadingOperation.allowSceneActivation = false;
            }

            _loadingOperation = null;
        }
    }
}
