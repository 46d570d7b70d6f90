// The host example's part of Unity: it builds each scene when the game loads it, as the editor
// would have saved it, and registers blank placeholder prefabs for what the game loads by name.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.Inventory.Weapons.Components;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using LitJson;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.HudController.Views;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
    public static class Host
    {
        /// <summary>Registers the prefabs, builds each scene as it loads, and loads the first one, Login.</summary>
        public static void Start()
        {
            RegisterPrefabs();
            SceneManager.SceneLoaded += BuildScene;
            SceneManager.LoadScene(ESceneType.Login.ToString());
        }

        /// <summary>The skins, and a weapon for each key in the weapons table.</summary>
        public static void RegisterPrefabs()
        {
            RegisterSkinPrefab("Soldier");
            RegisterSkinPrefab("TrainingSoldier");
            foreach (JsonData weapon in new UnityResourceProvider().LoadJson<JsonData>("Jsons/Weapons"))
                RegisterWeaponPrefab((string)weapon["Key"]);
        }

        /// <summary>A debug build: the game's settings with IsDebugBuild on.</summary>
        public static void MakeDebugBuild()
        {
            var configs = new UnityResourceProvider().LoadJson<JsonData>("Jsons/Configs");
            configs["IsDebugBuild"] = true;
            Resources.Register("Jsons/Configs", new TextAsset(configs.ToJson()));
        }

        /// <summary>The scene's storage with its views, a match scene's map points, then the start component.</summary>
        public static void BuildScene(string sceneName)
        {
            var sceneType = (ESceneType)System.Enum.Parse(typeof(ESceneType), sceneName);
            switch (sceneType)
            {
                case ESceneType.Login: InScene<LoginMonoBehaviorStorage>(); break;
                case ESceneType.Lobby: InScene<LobbyMonoBehaviourStorage>(); break;
                case ESceneType.Restart: InScene<LoadingMonoBehaviorStorage>(); break;
                default: LayOutMap(InScene<GameMonoBehaviorStorage>()); break;
            }
            var start = new GameObject("Start");
            start.SetActive(false);
            start.AddComponent<SceneEntryPoint>().SceneType = sceneType;
            start.SetActive(true);
        }

        /// <summary>The map's places: player spawn points within shot of their neighbours, the shooting range, the landing area, the airplane's way over the map, drop items and the camera's walk.</summary>
        public static void LayOutMap(GameMonoBehaviorStorage scene)
        {
            scene.SpawnPointProviderPlayerView.SpawnPoints = Enumerable.Range(0, 30).Select(i => Point(i * 40, 0)).ToArray();
            var range = scene.SpawnPointProviderPolygonView;
            range.PlayerPoint = Point(0, 0);
            range.StandPoints = new[] { Point(-5, 100), Point(5, 100) };
            range.AreaPoints = new[] { Point(0, 200) };
            var ways = Point(300, 300);
            foreach (var x in new[] { 300, 310, 320, 330 })
                Point(x, 300).SetParent(ways);
            range.WayPointsGroups = new[] { ways };
            scene.SpawnPointProviderLandingAreaView.SpawnPoints = new[] { Point(2000, 0), Point(2100, 0) };
            scene.SpawnPointProviderAirplaneView.SpawnPoints = new[] { Point(0, -500), Point(0, 500) };
            foreach (var point in scene.SpawnPointProviderAirplaneView.SpawnPoints)
                point.position += Vector3.up * 200;
            // A drop item by each place where the player comes down from the airplane, whichever way it flies.
            scene.SpawnPointProviderDropItemView.SpawnPoints = new[] { Point(1, -150), Point(1, 150) };
            // The camera's walk over the first spawn points before the player appears.
            scene.SpawnPointProviderWalkingCameraView.SpawnPoints = new[] { Point(-20, -20), Point(20, -20), Point(20, 20) };
            foreach (var point in scene.SpawnPointProviderWalkingCameraView.SpawnPoints)
                point.position += Vector3.up * 10;
            scene.MapPointNorthEast = Point(1500, 1500);
            scene.MapPointSouthWest = Point(-1500, -1500);
        }

        private static Transform Point(float x, float z)
        {
            var point = new GameObject($"Point {x} {z}").transform;
            point.position = new Vector3(x, 0, z);
            return point;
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

        /// <summary>A view whose first part is a GameObject holds its other parts inside it, as a window holds its contents.</summary>
        private static void Wire(Component component)
        {
            var parent = component.transform;
            var types = new List<System.Type>();
            for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                types.Insert(0, type);
            // As the editor lists them: a base class's fields first.
            foreach (var type in types)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(GameObject))
                    {
                        var window = Child(parent, field.Name);
                        field.SetValue(component, window);
                        if (parent == component.transform && parent.childCount == 1)
                        {
                            parent = window.transform;
                            // Saved closed, as windows are, but the HUD, which is on screen from the start.
                            window.SetActive(component is HudControllerView);
                        }
                    }
                    else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                    {
                        var holder = Child(parent, field.Name);
                        holder.SetActive(false);
                        var part = holder.AddComponent(field.FieldType);
                        if (part is MonoBehaviour && field.FieldType.Assembly == component.GetType().Assembly)
                            Wire(part);
                        holder.SetActive(true);
                        field.SetValue(component, part);
                    }
                }
        }

        /// <summary>A UI object named after its field.</summary>
        private static GameObject Child(Transform parent, string name)
        {
            var child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(parent, false);
            return child;
        }

        /// <summary>A soldier skin: an animated, solid body with its camera and weapon points.</summary>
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

        /// <summary>A local weapon: the model with its hands and muzzle, and an animated child.</summary>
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

        private static FieldInfo FieldOf(object target, string name)
        {
            var type = target.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }
    }
}
