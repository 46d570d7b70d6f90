using System.Reflection;
using Engine.Extensions.AudioController.Controllers;
using Engine.Extensions.AudioController.Interfaces;
using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Controllers;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.PluginWrappers.IAPs.Interfaces;
using Engine.PluginWrappers.IAPs.UnityIAP;
using Engine.PluginWrappers.Localization.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using GameCore.Game.Common.InputController.Controllers;
using GameCore.Game.Common.Inventory.Weapons.Components;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using General.Enums;
using Network.Interfaces;
using Network.PhotonCloud;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Controller;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.SkinsDataProvider.Controllers;
using ShooterEngine.General.SkinsDataProvider.Interfaces;
using ShooterEngine.General.WindowFSM.Controllers;
using UnityEngine;
using Xunit;
using Zenject;

namespace Game.Tests
{
    /// <summary>A game scene container with the network, settings, audio and round bound as the game binds them, joined to a room.</summary>
    internal static class TestScene
    {
        public static DiContainer Create(string mapKey = "Map")
        {
            PlayerPrefs.DeleteAll();
            PhotonRoom.All.Clear();
            PhotonRoom.Current = null;
            var container = new DiContainer();
            new PhotonBootstrapper(container).Bind();
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            container.Bind<I2DAudioController>().To<AudioController2D>().AsSingle();
            container.Bind<IAudioController>().To<SimpleAudioController>().AsSingle();
            container.Bind<IGameRoundController>().To<GameRoundController>().AsSingle();

            JoinRoom(container, mapKey, EGameMode.Deathmatch);
            return container;
        }

        /// <summary>Joins a room of ten for the mode on the map, as the lobby's mode select does.</summary>
        public static void JoinRoom(DiContainer container, string mapKey, EGameMode gameMode)
        {
            bool joined = false;
            container.Resolve<INetworkMatchmaking<EGameMode>>().JoinOrCreateRoom(mapKey, 10, gameMode, "", 0, ok => joined = ok);
            Assert.True(joined);
        }

        /// <summary>The services every scene shares, bound as the game's start binds them: network, engine, settings, scene navigation, player data, plugins and analytics.</summary>
        public static DiContainer Shared()
        {
            PhotonRoom.All.Clear();
            PhotonRoom.Current = null;
            var shared = new DiContainer();
            new PhotonBootstrapper(shared).Bind();
            shared.Bind<IUnityAPI>().FromInstance(new GameObject("UnityAPI").AddComponent<UnityAPI>());
            shared.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            shared.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            shared.Bind<ISceneNavigation<ESceneType>>().To<SceneNavigation<ESceneType>>().AsSingle();
            shared.Bind<SharedData>().AsSingle();
            shared.Bind<ISharedRestartGameDataController>().To<SharedRestartGameDataController>().AsSingle();
            shared.Bind<ISKUDataProvider>().To<SKUDataProvider>().AsSingle();
            shared.Bind<ISkinsDataProvider>().To<SkinsDataProvider>().AsSingle();
            new PluginWrappers.PluginsBootstrapper(shared).Bind();
            shared.Bind<IAnalyticsEvents>().To<AnalyticsEvents>().AsSingle();
            return shared;
        }

        /// <summary>Adds analytics, translation, input and the window state machine, as the game scene binds them.</summary>
        public static DiContainer WithWindows(this DiContainer container)
        {
            container.Bind<IAnalyticsEvents>().To<AnalyticsEvents>().AsSingle();
            container.Bind<ITranslator>().FromInstance(new I2TranslateController(() => "English", language => { }));
            container.Bind<IInputController>().To<InputController>().AsSingle();
            var windowController = new WindowControllerGame<EGameWindowType>();
            container.Bind<IWindowController<EGameWindowType>>().FromInstance(windowController);
            container.Bind<IWindowFSM<EGameWindowType>>().FromInstance(new GameWindowFsm(windowController, container.Resolve<IInputController>()));
            return container;
        }

        /// <summary>Puts a view in a scene the way the editor would: every serialized object field gets its own scene object, wired the same way.</summary>
        public static T InScene<T>() where T : MonoBehaviour, new()
        {
            var holder = new GameObject(typeof(T).Name);
            holder.SetActive(false);
            var view = holder.AddComponent<T>();
            Wire(view);
            holder.SetActive(true);
            return view;
        }

        private static void Wire(Component component)
        {
            for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(GameObject))
                        field.SetValue(component, new GameObject(field.Name, typeof(RectTransform)));
                    else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                    {
                        var holder = new GameObject(field.Name, typeof(RectTransform));
                        holder.SetActive(false);
                        var part = holder.AddComponent(field.FieldType);
                        if (part is MonoBehaviour && field.FieldType.Assembly == component.GetType().Assembly)
                            Wire(part);
                        holder.SetActive(true);
                        field.SetValue(component, part);
                    }
                }
        }

        /// <summary>A local weapon prefab: the model with its hands and muzzle, and an animated child, wired as the editor would.</summary>
        public static void RegisterWeaponPrefab(string weaponName)
        {
            var prefab = new GameObject(weaponName);
            var hands = new GameObject("Hands");
            hands.transform.SetParent(prefab.transform);
            var points = prefab.AddComponent<WeaponPoints>();
            points.Hands = hands;
            points.SpawnBulletPoint = prefab.transform;
            prefab.AddComponent<LocalWeaponView>();
            var animated = new GameObject("Model");
            animated.transform.SetParent(prefab.transform);
            var animatorView = animated.AddComponent<WeaponAnimatorView>();
            SetField(animatorView, "_animator", animated.AddComponent<Animator>());
            prefab.SetActive(false);
            Resources.Register(weaponName, prefab);
        }

        /// <summary>Reads a view's serialized private field, as the editor shows it.</summary>
        public static T Field<T>(object target, string name) => (T)FieldOf(target, name).GetValue(target);

        /// <summary>Sets a view's serialized private field, as the editor would.</summary>
        public static void SetField(object target, string name, object value) => FieldOf(target, name).SetValue(target, value);

        private static FieldInfo FieldOf(object target, string name) => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
    }
}
