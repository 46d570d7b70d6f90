using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Controllers;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Shared;
using Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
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
            var shared = new DiContainer();
            new PhotonBootstrapper(shared).Bind();
            shared.Bind<IUnityAPI>().FromInstance(new GameObject("UnityAPI").AddComponent<UnityAPI>());
            shared.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            shared.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            shared.Bind<ISceneNavigation<ESceneType>>().To<SceneNavigation<ESceneType>>().AsSingle();
            shared.Bind<SharedData>().AsSingle();
            shared.Bind<ISharedRestartGameDataController>().To<SharedRestartGameDataController>().AsSingle();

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
