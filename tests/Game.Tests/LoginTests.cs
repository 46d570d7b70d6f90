using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using ShooterEngine.GameCore.Shared;
using Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginConnectsToBestRegionThenOpensLobby()
        {
            PlayerPrefs.DeleteAll();
            var shared = TestScene.Shared();

            var scene = new GameObject("LoginScene");
            var storage = scene.AddComponent<LoginMonoBehaviorStorage>();
            storage.FpsDisplay = new GameObject("FPS").AddComponent<FPSDisplay>();
            SceneManager.LoadScene(ESceneType.Login.ToString());

            var login = new LoginInfrastructure(new SharedContainer(shared));
            login.Initialization();
            Assert.False(storage.FpsDisplay.gameObject.activeSelf);
            Assert.Equal("Login", SceneManager.ActiveScene);

            MonoBehaviour.RunFrame(0.02f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
            login.Dispose();
            Object.Destroy(scene);
        }
    }
}
