using System;
using System.IO;
using System.Linq;
using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Controllers;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.PluginWrappers.IAPs.Interfaces;
using Engine.PluginWrappers.IAPs.UnityIAP;
using GameCore.Game.Common.Characters.Enums;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using Network.Interfaces;
using Network.PhotonCloud;
using PluginWrappers;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.SkinsDataProvider.Controllers;
using ShooterEngine.General.SkinsDataProvider.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class MatchTests
    {
        /// <summary>A soldier skin as the project ships it: an animated, solid body with its camera and weapon points.</summary>
        private static void RegisterSkinPrefab(string skinName)
        {
            var prefab = new GameObject(skinName);
            prefab.AddComponent<Rigidbody>();
            prefab.AddComponent<Collider>();
            prefab.AddComponent<Animator>();
            prefab.AddComponent<SkinnedMeshRenderer>();
            prefab.AddComponent<AvatarTransformPoints>();
            foreach (var key in new[] { ETransformPointKeys.FirstPersonWeaponPivot, ETransformPointKeys.ThirdPersonWeaponPivot, ETransformPointKeys.CameraParent, ETransformPointKeys.ThirdPersonBackWeaponPoint })
                new GameObject(key.ToString()).transform.SetParent(prefab.transform);
            prefab.SetActive(false);
            Resources.Register(skinName, prefab);
        }

        [Fact]
        public void DeathmatchSceneSetsUpWithoutFallingBackToLogin()
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("SkinName", "Soldier");
            RegisterSkinPrefab("Soldier");
            foreach (var weaponName in new[] { "Fistattack", "M249", "SCARb", "MGLMK1S", "M82A1", "BenelliM4" })
                TestScene.RegisterWeaponPrefab(weaponName);
            PhotonRoom.All.Clear();
            PhotonRoom.Current = null;
            var shared = new Zenject.DiContainer();
            new PhotonBootstrapper(shared).Bind();
            shared.Bind<IUnityAPI>().FromInstance(new GameObject("UnityAPI").AddComponent<UnityAPI>());
            shared.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            shared.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            shared.Bind<ISceneNavigation<ESceneType>>().To<SceneNavigation<ESceneType>>().AsSingle();
            shared.Bind<SharedData>().AsSingle();
            shared.Bind<ISharedRestartGameDataController>().To<SharedRestartGameDataController>().AsSingle();
            shared.Bind<ISKUDataProvider>().To<SKUDataProvider>().AsSingle();
            shared.Bind<ISkinsDataProvider>().To<SkinsDataProvider>().AsSingle();
            new PluginsBootstrapper(shared).Bind();
            shared.Bind<IAnalyticsEvents>().To<AnalyticsEvents>().AsSingle();
            bool joined = false;
            shared.Resolve<INetworkMatchmaking<EGameMode>>().JoinOrCreateRoom("Map1", 10, EGameMode.Deathmatch, "", 0, ok => joined = ok);
            Assert.True(joined);
            SceneManager.LoadScene(ESceneType.Game.ToString());
            var storage = TestScene.InScene<GameMonoBehaviorStorage>();
            storage.SpawnPointProviderPlayerView.SpawnPoints = new[] { 0, 1, 2, 3 }.Select(i =>
            {
                var point = new GameObject("SpawnPoint" + i).transform;
                point.position = new Vector3(i * 100, 0, 0);
                return point;
            }).ToArray();

            var errors = new StringWriter();
            var stderr = Console.Error;
            Console.SetError(errors);
            try { new GameInfrastructure(new SharedContainer(shared)).Initialization(); }
            finally { Console.SetError(stderr); File.WriteAllText("/tmp/err.txt", errors.ToString()); }

            Assert.Equal("", errors.ToString());
            Assert.Equal("Game", SceneManager.ActiveScene);
        }
    }
}
