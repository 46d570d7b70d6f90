using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Controllers;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using General.Enums;
using Infrastructures.MonoBehaviorStorages;
using Infrastructures;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Shared;
using Unity;
using UnityEngine.SceneManagement;
using UnityEngine;
using Xunit;
using Zenject;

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
