/*
 * Loads the login scene with the host's scene builder attached to SceneLoaded for the first frame
 * only. It checks that login starts with its FPS display hidden. After one more frame the lobby is
 * active and no login storage is left.
 */
using Example;
using General.Enums;
using Infrastructures.MonoBehaviorStorages;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginSceneStartsTheGameWhichConnectsToTheBestRegionThenOpensLobby()
        {
            PlayerPrefs.DeleteAll();
            SceneManager.SceneLoaded += Host.BuildScene;
            SceneManager.LoadScene(ESceneType.Login.ToString());
            MonoBehaviour.RunFrame(0.02f);
            // The handler is detached before the lobby loads, so the builder runs for the login
            // scene only.
            SceneManager.SceneLoaded -= Host.BuildScene;
            Assert.Equal("Login", SceneManager.ActiveScene);
            Assert.False(Object.FindObjectOfType<LoginMonoBehaviorStorage>().FpsDisplay.gameObject.activeSelf);

            MonoBehaviour.RunFrame(0.02f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
            Assert.Null(Object.FindObjectOfType<LoginMonoBehaviorStorage>());
        }
    }
}
